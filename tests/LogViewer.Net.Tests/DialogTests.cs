/*
 * Drives the program's dialogs end to end. Most tests start the main window on a temporary log and
 * pass a callback to WhenShown that fills in the dialog and presses a button. A menu click then
 * opens that dialog, and the test checks the active log window or the saved settings. Tests that
 * change options or rule files copy or reset them in finally, so the next test starts from the
 * same settings. Invalid input is used to check that a dialog refuses it and keeps its state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LogViewer.Net;
using LogViewer.Net.Utils;
using Xunit;

namespace LogViewer.Net.Tests
{
    public class DialogTests : TestBase
    {
        /// <summary>
        /// Looks a control up by name on the form and casts it; a control of another type throws
        /// InvalidCastException instead of returning null.
        /// </summary>
        private static T Control<T>(Form f, string name) where T : Control
        {
            return (T)UTILS.GetControl(f, name);
        }

        [Fact]
        public void GoToLineMovesToTheLineTyped_CancelStaysPut()
        {
            // A four-line file gives zero-based indexes 0 to 3, so the line typed as 2 shows up as
            // CurrentIndex 1.
            frmMDI mdi = StartMainWindow(NewFile("1\n2\n3\n4\n"));
            try
            {
                frmLog log = ActiveLog(mdi);
                WhenShown<frmGotoLine>(f => { Control<TextBox>(f, "txtLineNumber").Text = "2"; ((Button)f.AcceptButton).PerformClick(); });
                Click(mdi, "goToLineToolStripMenuItem");
                Assert.Equal(1, log.we.CurrentIndex);

                // Cancel after typing 4 must leave the position where the previous jump put it.
                WhenShown<frmGotoLine>(f => { Control<TextBox>(f, "txtLineNumber").Text = "4"; ((Button)f.CancelButton).PerformClick(); });
                Click(mdi, "goToLineToolStripMenuItem");
                Assert.Equal(1, log.we.CurrentIndex);

                // Ctrl+End in a file shorter than the page keeps its first line on the top row.
                Raise(log, "OnKeyDown", new KeyEventArgs(Keys.End | Keys.Control));
                Assert.Equal(0, log.we.LineOffset);
                // Index 3 is the last of the four lines.
                Assert.Equal(3, log.we.CurrentIndex);
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void TheOptionsGoThroughTheFormAndAreSaved()
        {
            // This is the same options object the window uses, so its values can be checked right
            // after the dialog closes.
            COptions options = Options;
            frmMDI mdi = StartMainWindow(NewFile("a\tb\n"));
            try
            {
                string viewer = null;
                WhenShown<frmOptions>(f =>
                {
                    // The viewer name is read before OK, to check which plug-in the combo box
                    // shows.
                    viewer = Control<ComboBox>(f, "TextLineViewerPlugInName").Text;
                    Control<TextBox>(f, "TabSize").Text = "5";
                    Control<CheckBox>(f, "ShowLineNumber").Checked = false;
                    ((Button)f.AcceptButton).PerformClick();
                });
                Click(mdi, "optionsToolStripMenuItem");

                Assert.Equal("LogViewer.net.PlugIns.TextLineViewer", viewer);
                Assert.Equal(5, options.TabSize);
                Assert.False(options.ShowLineNumber);
                // A fresh COptions, built through its non-public constructor and read back, proves
                // the values were saved and not just held in memory.
                COptions saved = (COptions)Activator.CreateInstance(typeof(COptions), true);
                saved.Read();
                Assert.Equal(5, saved.TabSize);
                Assert.False(saved.ShowLineNumber);
            }
            finally
            {
                mdi.Close();
                // Puts the tab size back to 2 and line numbers back on and saves them, so the
                // settings written here don't reach later tests.
                options.TabSize = 2;
                options.ShowLineNumber = true;
                options.Save();
            }
        }

        [Fact]
        public void AFilterThatDoesNotCompileIsRefused_AGoodOneIsSavedAndApplied()
        {
            COptions options = Options;
            frmMDI mdi = StartMainWindow(NewFile("a\nb 12\nc\n"));
            // Both start true, so if the callback never runs the asserts below fail instead of
            // passing by default.
            bool badRegex = true, notAFilter = true;
            try
            {
                WhenShown<frmFilter>(f =>
                {
                    f.NewFilter();
                    f.txtName.Text = "Digits";
                    f.cboMatchType.SelectedItem = lvFilterMatchType.RegularExpression;
                    // An unclosed group, so the pattern can't compile and SaveFilter must return
                    // false.
                    f.txtExpression.Text = "([0-9]";
                    badRegex = f.SaveFilter();
                    // A plug-in script that exists but isn't a filter must be refused too.
                    f.cboMatchType.SelectedItem = lvFilterMatchType.IronPythonPlugIn;
                    f.txtPlugInFileName.Text = Path.Combine(options.PlugInsPath, "ExportAsText.py");
                    notAFilter = f.SaveFilter();
                    // Back to a valid pattern, which the accept button saves and applies to the
                    // open log.
                    f.cboMatchType.SelectedItem = lvFilterMatchType.RegularExpression;
                    f.txtExpression.Text = "[0-9]+";
                    ((Button)f.AcceptButton).PerformClick();
                });
                Click(mdi, "editFiltersToolStripMenuItem");

                Assert.False(badRegex);
                Assert.False(notAFilter);
                Assert.True(File.Exists(Path.Combine(options.FilterPath, "Digits.txt")));
                // Of a, b 12 and c, only the line holding digits stays in view.
                Assert.Equal(new[] { "b 12" }, AllLines(ActiveLog(mdi).we.idt));
            }
            finally
            {
                mdi.Close();
                File.Delete(Path.Combine(options.FilterPath, "Digits.txt"));
                options.ForceToReloadColorLinesInfo();
            }
        }

        [Fact]
        public void AColourRuleIsMovedAndSaved_ARuleThatDoesNotCompileIsRefused()
        {
            COptions options = Options;
            // The rules file is kept as text and written back in finally, because SaveRules
            // changes it on disk.
            string saved = File.ReadAllText(options.ColorLinesInfoFileName);
            try
            {
                frmColorsEdit f = new frmColorsEdit();
                f.LoadRules(options);
                // The rule at index 7 is expected to be warning; the assert guards that assumption
                // about the rules file.
                f.lstRules.SelectedIndex = 7;
                Assert.Equal("warning", f.SelectedRule.MatchString);
                f.MoveUp();
                Assert.True(f.SaveRules());

                XmlDocument doc = new XmlDocument();
                doc.Load(options.ColorLinesInfoFileName);
                // Only user rules, with systemColor false, are compared; after the move, warning
                // comes before error in the file.
                Assert.Equal(new[] { "error", "warning" }.Reverse(),
                    doc.SelectNodes("/colors/color[@systemColor='false']").Cast<XmlNode>().Select(n => n.Attributes["matchString"].Value));

                // A lone parenthesis as a regular expression is refused by ApplyEdits, and the
                // rule keeps its match string and its non-regex flag.
                f.chkRegularExpression.Checked = true;
                f.txtMatchString.Text = "(";
                Assert.False(f.ApplyEdits());
                Assert.Equal("warning", f.SelectedRule.MatchString);
                Assert.False(f.SelectedRule.RegularExpression);

                // Deleting a rule above the last one, with its refused edit, keeps every other rule.
                int count = f.lstRules.Items.Count;
                f.DeleteRule();
                Assert.Equal(count - 1, f.lstRules.Items.Count);
            }
            finally
            {
                File.WriteAllText(options.ColorLinesInfoFileName, saved);
                options.ForceToReloadColorLinesInfo();
            }
        }

        [Fact]
        public void OpenURLShowsAFileServedOverHttp_AndRefusesAnAddressThatIsNotOne()
        {
            Thread serve;
            // ServeOnce returns the address and the serving thread, which is joined later for up
            // to five seconds to confirm it finished.
            string url = ServeOnce("served one\nserved two\n", out serve);
            frmMDI mdi = StartMainWindow();
            try
            {
                bool stayedOpen = false;
                WhenShown<frmOpenURL>(f =>
                {
                    // An address that isn't HTTP must leave the dialog open with no result, so the
                    // URL can be corrected and accepted again.
                    Control<TextBox>(f, "txtURL").Text = "ftp://nowhere";
                    ((Button)f.AcceptButton).PerformClick();
                    stayedOpen = f.Visible && f.DialogResult == DialogResult.None;
                    Control<TextBox>(f, "txtURL").Text = url;
                    ((Button)f.AcceptButton).PerformClick();
                });
                Click(mdi, "openURLToolStripMenuItem");

                Assert.True(stayedOpen);
                Assert.True(serve.Join(5000));
                // The served text ends in a newline, and the window shows an empty line after it,
                // three lines in all.
                Assert.Equal(new[] { "served one", "served two", "" }, AllLines(ActiveLog(mdi).we.idt));

                // A binary download with no Content-Length is read to its end.
                Http http = new Http(5, true);
                Assert.True(http.Get(ServeOnce("bytes", out serve)));
                // Bin holds the raw bytes read; decoding them as ASCII must give back the whole
                // body.
                Assert.Equal("bytes", System.Text.Encoding.ASCII.GetString(http.Bin));
            }
            finally
            {
                mdi.Close();
            }
        }
    }
}
