using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace LogViewer.Net
{
    /// <summary>
    /// Watches an event log and writes each new entry of the chosen types (and source, when one is given) as one
    /// line: to a file that a log window follows (LOG_TO_FILE), or to Entries (MEMORY_LIST).
    /// </summary>
    public class EventViewerMonitor
    {
        private EventLog _EventLog;
        private string _Source;
        private string _FileName;
        private List<EventLogEntryType> _EventTypes;
        private EventViewerMonitorAction _Action;
        private string _CRLFMark;
        private object _Lock = new object();

        public List<string> Entries = new List<string>();

        /// <param name="crlfMark">Stands for the line breaks of a message, so that an entry stays one line
        /// (COptions.CRLFMark, which the line viewer turns back into line breaks).</param>
        public EventViewerMonitor(string eventLogName, string source, List<EventLogEntryType> eventTypes, string fileName, EventViewerMonitorAction action, string crlfMark)
        {
            _Source = source;
            _FileName = fileName;
            _EventTypes = eventTypes;
            _Action = action;
            _CRLFMark = crlfMark;
            _EventLog = new EventLog(eventLogName);
        }

        public void Start()
        {
            _EventLog.EntryWritten += OnEntryWritten;
            _EventLog.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Ends the watching; an EventLog left watching fails at exit under Mono.
        /// </summary>
        public void Stop()
        {
            if (_EventLog != null)
            {
                _EventLog.EnableRaisingEvents = false;
                _EventLog.EntryWritten -= OnEntryWritten;
                _EventLog.Dispose();
                _EventLog = null;
            }
        }

        private void OnEntryWritten(object sender, EntryWrittenEventArgs e)
        {
            EventLogEntry entry = e.Entry;
            if (!_EventTypes.Contains(entry.EntryType) || (!string.IsNullOrEmpty(_Source) && string.Compare(entry.Source, _Source, true) != 0))
            {
                return;
            }
            string message = entry.Message.Replace("\r\n", _CRLFMark).Replace("\n", _CRLFMark).Replace("\r", _CRLFMark);
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}", entry.TimeGenerated, entry.EntryType, entry.Source, message);
            lock (_Lock)
            {
                if (_Action == EventViewerMonitorAction.LOG_TO_FILE)
                {
                    UTILS.LogFile(_FileName, line, false);
                }
                else
                {
                    Entries.Add(line);
                }
            }
        }
    }
}
