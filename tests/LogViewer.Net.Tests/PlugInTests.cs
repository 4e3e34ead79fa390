/*
 * Tests the plug-ins: text search through its dialog, splitting CSV, tab and W3C lines into
 * columns, exporting the selection from a running main window, IronPython filter and export
 * scripts, and loading while one script is broken. Modal dialogs are answered by WhenShown, whose
 * timer must be started before the call that opens the dialog and blocks. Most tests use the
 * shared Options, whose plug-in manager loads the installed plug-ins and scripts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LogViewer.Net;
using LogViewer.net.PlugIns;
using Xunit;

namespace LogViewer.Net.Tests
{
    public class PlugInTests : TestBase
    {
        /// <summary>
        /// The answer is queued before Open blocks on the modal dialog; type 0 is a simple match
        /// and 1 a regular expression. The result is the lines for which Execute returns true.
        /// </summary>
        private static string[] Find(FindText find, string text, int type, bool ignoreCase, params string[] lines)
        {
            WhenShown<frmFindText>(f =>
            {
                f.cboText.Text = text;
                f.cboTypes.SelectedIndex = type;
                f.chkIgnoreCase.Checked = ignoreCase;
                f.DialogResult = DialogResult.OK;
            });
            // Open returns null only when the dialog is cancelled, as the history check below
            // shows.
            Assert.NotNull(find.Open("any.log"));
            return lines.Where(find.Execute).ToArray();
        }

        [Fact]
        public void FindTextMatchesSimplyOrByRegularExpression_WithOrWithoutCase_AndKeepsItsHistory()
        {
            FindText find = new FindText();
            string[] lines = { "Disk Error", "error 42", "all fine" };
            Assert.Equal(new[] { "Disk Error" }, Find(find, "DISK", 0, true, lines));
            // Without ignoring case, "error" misses "Disk Error".
            Assert.Equal(new[] { "error 42" }, Find(find, "error", 0, false, lines));
            Assert.Equal(new[] { "error 42" }, Find(find, @"r \d+$", 1, false, lines));
            Assert.Equal(new[] { "Disk Error" }, Find(find, "^disk", 1, true, lines));
            // "Disk Error" matches as Disk, a space, then the non-digit E; "error 42" fails
            // because a digit follows its first space; "all fine" matches through "all f".
            Assert.Equal(new[] { "Disk Error", "all fine" }, Find(find, @"^\S+ \D", 1, true, lines));

            frmFindText next = new frmFindText();
            string[] history = null;
            // The new form's history list must already hold the expression searched with above;
            // Cancel then makes Open return null.
            WhenShown<frmFindText>(f => { history = f.cboText.Items.Cast<string>().ToArray(); f.DialogResult = DialogResult.Cancel; });
            Assert.Null(next.Open());
            Assert.Contains(@"r \d+$", history);
        }

        [Fact]
        public void TabularFileSplitsCsvTabAndW3CLines()
        {
            TabularFile csv = new TabularFile(NewFile(Encoding.ASCII.GetBytes("Date,Message\n"), ".csv"), true);
            Assert.True(csv.IsSupportedFile);
            Assert.True(csv.LoadColumn());
            // The quoted field keeps its comma, and each doubled quote becomes one, giving disk,
            // "C".
            Assert.True(csv.SetLine("2026-12-14,\"disk, \"\"C\"\"\""));
            Assert.Equal("disk, \"C\"", csv.Columns["Message"].Value);

            TabularFile tab = new TabularFile(NewFile(Encoding.ASCII.GetBytes("a\tb\n"), ".tab"), false);
            // Tab-separated values come back with the spaces around them trimmed.
            Assert.True(tab.SetLine("x \t y"));
            Assert.Equal(new[] { "x", "y" }, tab.Columns.Values.Select(c => c.Value).ToArray());

            string w3cFile = NewFile("#Software: IIS\n#Fields: date time c-ip\n2026-12-14 10:00:00 127.0.0.1\n");
            // The #Fields header gives one column for each of its three names.
            Assert.Equal(3, new W3CLogFile(w3cFile).Columns.Count);
            // The open for writing with no sharing must succeed after W3CLogFile has read the
            // file.
            File.Open(w3cFile, FileMode.Open, FileAccess.Write, FileShare.None).Close();
            TabularFile w3c = new TabularFile(w3cFile, false);
            Assert.True(w3c.IsW3CLogFile);
            Assert.True(w3c.SetLine("2026-12-14 10:00:00 127.0.0.1"));
            Assert.Equal("127.0.0.1", w3c.Columns["c-ip"].Value);
            Assert.False(w3c.SetLine("broken line"));
            // A line that does not fit the fields makes SetLine return false and leaves the
            // columns empty.
            Assert.Equal("", w3c.Columns["date"].Value);
            // A plain .log file with no header is not taken as tabular.
            Assert.False(new TabularFile(NewFile("plain\n"), false).IsSupportedFile);
        }

        [Fact]
        public void ExportAsTextWritesTheSelection_OrEveryLineWithoutOne()
        {
            // The export goes to a fixed name in the TEMP folder that TestBase sets.
            string exported = Path.Combine(Temp, "ExportedAsText.Txt");
            frmMDI mdi = StartMainWindow(NewFile("one\ntwo\nthree\n"));
            try
            {
                frmLog log = ActiveLog(mdi);
                // ToolPlugIn_Click takes the plug-in from the clicked item's Tag, as the plug-in
                // menu does.
                ToolStripItem item = new ToolStripMenuItem { Tag = Options.PlugInManager.GetPlugIn("LogViewer.net.PlugIns.ExportAsText") };
                log.SelectStartLine(1);
                log.SelectEndLine(2);
                mdi.ToolPlugIn_Click(item, EventArgs.Empty);
                Assert.Equal(new[] { "two", "three" }, File.ReadAllLines(exported));

                // With nothing selected, the export writes every line of the log.
                log.ClearSelection();
                mdi.ToolPlugIn_Click(item, EventArgs.Empty);
                Assert.Equal(new[] { "one", "two", "three" }, File.ReadAllLines(exported));
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void IronPythonScriptsFilterAndExport()
        {
            COptions options = Options;
            lvFilter filter = options.Filters["Error Filter IronPython"];
            // The filter is pointed at the installed script so that the indexing below runs it.
            filter.PlugInFileName = Path.Combine(options.FilterPath, "ErrorFilter.py");
            string log = NewFile("ok\nan ERROR\n");
            Assert.Equal(new[] { "an ERROR" }, AllLines(Index(log, 0, filter)));
            // Switched to a simple match and back, the filter runs its script again.
            string expression = filter.Expression;
            filter.FilterMatchType = lvFilterMatchType.Simple;
            filter.Expression = "ok";
            Assert.Equal(new[] { "ok" }, AllLines(Index(log, 0, filter)));
            // Only if the script is loaded again does the index go back to the error line rather
            // than keep the simple match on ok.
            filter.FilterMatchType = lvFilterMatchType.IronPythonPlugIn;
            filter.Expression = expression;
            Assert.Equal(new[] { "an ERROR" }, AllLines(Index(log, 0, filter)));

            // A script that is not a filter is refused each time it is checked.
            lvFilter notAFilter = new lvFilter(options) { FilterMatchType = lvFilterMatchType.IronPythonPlugIn, PlugInFileName = Path.Combine(options.PlugInsPath, "ExportAsHtml.py") };
            string errorMessage = null;
            // The second call is there to show that a refused script is not taken as valid the
            // next time it is checked.
            Assert.False(notAFilter.IsValidFilter(ref errorMessage));
            Assert.False(notAFilter.IsValidFilter(ref errorMessage));

            IronPythonPlugIn export = new IronPythonPlugIn(Path.Combine(options.PlugInsPath, "ExportAsHtml.py"));
            // The plug-in type is read from the script itself.
            Assert.Equal("TextProcessor", export.PlugInType);
            Assert.True(export.Open("any.log", System.Drawing.Color.Navy, System.Drawing.Color.White, FontManager.Font));
            Assert.True(export.Execute("a < b", System.Drawing.Color.Red));
            // Close returns the name of the written file; the line is wrapped in its colour with <
            // escaped, and the page background uses the colour given to Open.
            string html = File.ReadAllText(export.Close());
            Assert.Contains("<FONT color='Red'>a &lt; b</FONT>", html);
            Assert.Contains("bgcolor='Navy'", html);
        }

        [Fact]
        public void ABrokenScriptIsSkipped_AndTheOtherPlugInsStillLoad()
        {
            COptions options = Options;
            string broken = Path.Combine(options.PlugInsPath, "Broken.py");
            // The class header is not valid Python, so this script cannot load.
            File.WriteAllText(broken, "class PlugIn(:\n");
            try
            {
                // A new manager loads the plug-in folder again, now with the broken script in it.
                lvPluginsManager manager = new lvPluginsManager(options, null);
                Assert.Null(manager.GetPlugIn("Broken"));
                Assert.NotNull(manager.GetPlugIn("ExportAsText"));
                Assert.NotNull(manager.GetPlugIn("LogViewer.net.PlugIns.FindText"));
            }
            finally
            {
                // The script is deleted so that managers built by later tests do not find it.
                File.Delete(broken);
            }
        }
    }
}
