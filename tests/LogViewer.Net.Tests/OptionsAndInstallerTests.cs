/*
 * Tests the program's settings store, its tracing and the data files its installer puts in place,
 * all against the folders TestBase points APPDATA and TEMP to. The INI test writes through one
 * CIniFile and reads through another, then compares the file line by line. The options test saves
 * from the shared COptions instance and reads the values back with a fresh one. Each test that
 * changes static or shared state puts it back in a finally block, because later tests reuse the
 * same options and trace settings.
 */
using System;
using System.IO;
using System.Linq;
using LogViewer.Net;
using Xunit;

namespace LogViewer.Net.Tests
{
    public class OptionsAndInstallerTests : TestBase
    {
        [Fact]
        public void TheIniStandInKeepsValuesSectionsAndOtherLines()
        {
            string fileName = Path.Combine(Temp, Guid.NewGuid().ToString("N") + ".ini");
            // The file holds a comment, another section with the same key and a blank line before
            // Options, so the test can show that writes touch only their own section and keep
            // everything else in order.
            File.WriteAllText(fileName, "; kept\n[Other]\nKey=other\n\n[Options]\nKey=old\nNext=1\n");

            CIniFile ini = new CIniFile(fileName) { Section = "Options" };
            // The lower-case name replaces the existing Key line, which is rewritten with the
            // caller's spelling as key=new.
            ini.SetVar("key", "new");
            // A new key goes after the section's last line (Next=1), and the new section below
            // gets a blank line before its header.
            ini.SetVar("Added", "2");
            ini.SetVar("New Section", "Key", "3");

            // This section name differs only in case, so a match here shows that sections are
            // found without regard to case.
            CIniFile read = new CIniFile(fileName) { Section = "OPTIONS" };
            Assert.Equal("new", read.GetVar("Key", "default"));
            Assert.Equal("2", read.GetVar("added", "default"));
            Assert.Equal("default", read.GetVar("Missing", "default"));
            Assert.Equal("other", read.GetVar("Other", "key", "default"));
            // The int overload parses the stored text "3".
            Assert.Equal(3, read.GetVar("New Section", "Key", 0));
            Assert.Equal(new[] { "; kept", "[Other]", "Key=other", "", "[Options]", "key=new", "Next=1", "Added=2", "", "[New Section]", "Key=3" },
                File.ReadAllLines(fileName));

            // A null string property is saved as an empty value, and the properties after it are saved too.
            ini.SaveProperties("FileName, Section", new CIniFile(null));
            // The separate reader sees this later write, and the value read back is the Section of
            // a new CIniFile, DEFAULT.
            Assert.Equal("DEFAULT", read.GetVar("Section", "default"));
        }

        [Fact]
        public void TracingWritesItsFile_AndNeitherThrowsNorLoopsWhenItCannot()
        {
            string traceFile = Path.Combine(Temp, Guid.NewGuid().ToString("N") + ".trace");
            // Both settings are static, so the finally block turns tracing off again for the other
            // tests.
            UTILS.TraceFile = traceFile;
            UTILS.TraceOn = true;
            try
            {
                UTILS.TRACE("first entry");
                Assert.Contains("first entry", File.ReadAllText(traceFile));

                // A trace file that cannot be written, then a log that cannot be written either.
                UTILS.TraceFile = Path.Combine(Temp, "missing folder", "trace.log");
                // With the trace file also unwritable, a failed log write must return false rather
                // than throw or trace its own failure without end.
                Assert.False(UTILS.LogFile(Path.Combine(Temp, "missing folder", "a.log"), "text", false));
            }
            finally
            {
                UTILS.TraceOn = false;
                UTILS.TraceFile = null;
            }
            // With tracing off, the message is not used as a format string, so its braces cause no
            // error and the result is empty.
            Assert.Equal("", TRACER.TRACE_ERROR(new Exception("a {brace}")));
        }

        [Fact]
        public void OptionsSavedByOneInstanceAreReadByANewOne()
        {
            // Options is shared by every test, so the tab size is kept here and restored
            // afterwards.
            COptions options = Options;
            int tabSize = options.TabSize;
            try
            {
                options.TabSize = 7;
                options.LastFiles["/tmp/a.log"] = "/tmp/A.log";
                options.Save();

                // The non-public constructor gives a second instance that knows only what Read
                // loads from the saved file.
                COptions next = (COptions)Activator.CreateInstance(typeof(COptions), true);
                next.Read();
                Assert.Equal(7, next.TabSize);
                Assert.Equal("/tmp/A.log", next.LastFiles["/tmp/a.log"]);
                Assert.False(next.IsFirstExecution);
            }
            finally
            {
                options.TabSize = tabSize;
                options.LastFiles.Clear();
                // Saving the restored values keeps later tests from reading 7 or the extra recent
                // file.
                options.Save();
            }
        }

        [Fact]
        public void TheInstallerWritesTheDataFilesWhereTheProgramFindsThem()
        {
            COptions options = Options;

            Assert.True(File.Exists(Path.Combine(options.PlugInsPath, "DefaultPlugIns.dll")));
            Assert.True(File.Exists(options.FontFile));
            // The names are sorted first, so the order in which filters load does not matter.
            Assert.Equal(new[] { "Error", "Error Filter IronPython", "Executables", "Warning" }, options.Filters.Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray());
            Assert.Equal(System.Drawing.Color.Navy.ToArgb(), options.BackGroundColor.ToArgb());
            // The installed colour rules map a line containing ERROR to red.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), options.GetColorLinesInfo().GetMatchingColor("an ERROR", "log").ToArgb());
            Assert.Equal("LogViewer.net.PlugIns.FindText", options.FindTextPlugIn.Name);
            Assert.NotNull(options.PlugInManager.GetPlugIn("TextLineViewerPy"));
            // Menu texts keep their & accelerator marks, and the IronPython scripts sit beside the
            // compiled processors.
            Assert.Equal(new[] { "&Export As Text", "Export As &HTML", "Export As HTML (IronPython)", "Export As Text (IronPython)" },
                options.PlugInManager.PlugIns.GetPluginsOfType("TextProcessor").Select(p => p.Text).OrderBy(t => t, StringComparer.Ordinal).ToArray());
        }
    }
}
