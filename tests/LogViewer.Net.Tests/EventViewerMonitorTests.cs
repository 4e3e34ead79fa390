/*
 * Checks that EventViewerMonitor copies Application event log entries to a file only for the
 * chosen source and entry types. The test writes entries of several kinds and polls the file until
 * two lines appear. It then checks that an entry written after Stop adds nothing.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using LogViewer.Net;
using Xunit;

namespace LogViewer.Net.Tests
{
    public class EventViewerMonitorTests : TestBase
    {
        /// <summary>
        /// Polls every 100 ms, at most 100 times (about ten seconds). Returns an empty array if the
        /// file never appears, so the length check fails.
        /// </summary>
        private static string[] WaitForLines(string fileName, int count)
        {
            for (int i = 0; i < 100 && (!File.Exists(fileName) || File.ReadAllLines(fileName).Length < count); i++)
            {
                Thread.Sleep(100);
            }
            return File.Exists(fileName) ? File.ReadAllLines(fileName) : new string[0];
        }

        [Fact]
        public void EntriesOfTheChosenTypesAndSourceReachTheFile_UntilStop()
        {
            if (!EventLog.SourceExists("LogViewerTest"))
            {
                EventLog.CreateEventSource("LogViewerTest", "Application");
            }
            if (!EventLog.SourceExists("OtherSource"))
            {
                EventLog.CreateEventSource("OtherSource", "Application");
            }
            string fileName = Path.Combine(Temp, "events.log");
            // [crlf] replaces line breaks inside a message, as the first expected line shows.
            EventViewerMonitor monitor = new EventViewerMonitor("Application", "LogViewerTest",
                new List<EventLogEntryType> { EventLogEntryType.Error, EventLogEntryType.Warning }, fileName, EventViewerMonitorAction.LOG_TO_FILE, "[crlf]");
            monitor.Start();
            try
            {
                // Filtered out by type and by source respectively, so only the next two entries
                // reach the file.
                EventLog.WriteEntry("LogViewerTest", "not chosen", EventLogEntryType.Information);
                EventLog.WriteEntry("OtherSource", "other source", EventLogEntryType.Error);
                EventLog.WriteEntry("LogViewerTest", "disk full\nretrying", EventLogEntryType.Error);
                EventLog.WriteEntry("LogViewerTest", "slow", EventLogEntryType.Warning);

                string[] lines = WaitForLines(fileName, 2);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith("Error LogViewerTest: disk full[crlf]retrying", lines[0]);
                Assert.EndsWith("Warning LogViewerTest: slow", lines[1]);
            }
            finally
            {
                monitor.Stop();
            }
            EventLog.WriteEntry("LogViewerTest", "after stop", EventLogEntryType.Error);
            // Gives a still-running monitor time to write; the file must still hold two lines.
            Thread.Sleep(1500);
            Assert.Equal(2, File.ReadAllLines(fileName).Length);
        }
    }
}
