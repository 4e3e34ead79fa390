/*
 * Runs the main window as a user would. Each test starts it with StartMainWindow on temporary logs
 * or a served address. It then acts through menu clicks, raised key, mouse and drop events, or
 * OpenFiles. It checks the log windows' indexes, status text, the clipboard or the files on disk.
 * Pump and PumpUntil let timers and queued work run, so automatic refresh can be seen. Each test
 * closes the main window in finally, and most options changed along the way are put back there.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using LogViewer.Net;
using Xunit;

namespace LogViewer.Net.Tests
{
    /// <summary>
    /// The jobs of the main window, through frmMDI and frmLog as the program joins them.
    /// </summary>
    public class MainWindowTests : TestBase
    {
        /// <summary>
        /// Reads the first item of the log window's status strip, which the tests match against its
        /// Line:x/y, Len:n and Bookmarks:n texts.
        /// </summary>
        private static string Status(frmLog log)
        {
            return log.Controls.OfType<StatusStrip>().First().Items[0].Text;
        }

        [Fact]
        public void OpensTheFilesOfItsCommandLine_AndFollowsWhatIsAppended()
        {
            string fileName = NewFile("one\ntwo\n");
            frmMDI mdi = StartMainWindow(fileName);
            try
            {
                frmLog log = ActiveLog(mdi);
                Assert.Equal(Path.GetFileName(fileName), log.Text);
                Assert.StartsWith("Line:2/2, Len:3", Status(log));
                // Opened files are remembered under their lower-cased path.
                Assert.Equal(fileName, Options.LastFiles[fileName.ToLower()]);

                File.AppendAllText(fileName, "three\n");
                // Waits one refresh interval plus a second, so the timer has run and picked up the
                // appended line.
                Pump(Options.RefreshEverySeconds * 1000 + 1000);
                Assert.Equal(3, log.we.idt.Index.Count);
                Assert.StartsWith("Line:3/3", Status(log));
            }
            finally
            {
                mdi.Close();
            }
            Assert.False(mdi.Visible);
        }

        [Fact]
        public void OpensAnAddressOfItsCommandLine_AndGoesOnPastAFileThatCannotBeOpened()
        {
            Thread serve;
            string url = ServeOnce("served one\n", out serve);
            string fileName = NewFile("one\n");
            // The missing file is skipped, so only the served address and the real file get
            // windows, in that order.
            frmMDI mdi = StartMainWindow(url, fileName, Path.Combine(Temp, "missing.log"));
            try
            {
                Assert.True(serve.Join(5000));
                Assert.Equal(2, mdi.MdiChildren.Length);
                // The served text ends in a newline and is shown with a trailing empty line.
                Assert.Equal(new[] { "served one", "" }, AllLines(((frmLog)mdi.MdiChildren[0]).we.idt));

                File.AppendAllText(fileName, "two\n");
                Pump(Options.RefreshEverySeconds * 1000 + 1000);
                Assert.Equal(2, ((frmLog)mdi.MdiChildren[1]).we.idt.Index.Count);
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void EscDuringAnUpdateStopsIt_AndTheWindowsGoOnFollowingTheirFiles()
        {
            string fileName = NewFile("one\n");
            frmMDI mdi = StartMainWindow(fileName);
            try
            {
                frmLog log = ActiveLog(mdi);
                ToolStripItem status = log.Controls.OfType<StatusStrip>().First().Items[0];
                bool pressed = false;
                // Declared null first so the delegate can remove itself from TextChanged.
                EventHandler esc = null;
                esc = delegate
                {
                    // Esc while the update shows its progress, as the user presses it.
                    if (status.Text.StartsWith("Indexing"))
                    {
                        // Unsubscribes at once so only one Esc is sent, even as the status text
                        // keeps changing.
                        status.TextChanged -= esc;
                        pressed = true;
                        Raise(log, "OnKeyUp", new KeyEventArgs(Keys.Escape));
                    }
                };
                status.TextChanged += esc;
                File.AppendAllText(fileName, "two\n");
                PumpUntil(() => pressed);
                Assert.True(pressed);
                // The stopped update leaves the index at its one original line.
                Assert.Equal(1, log.we.idt.Index.Count);

                // The next refresh indexes the line the stopped update skipped.
                Pump(Options.RefreshEverySeconds * 1000 + 1000);
                Assert.Equal(new[] { "one", "two" }, AllLines(log.we.idt));
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void KeysPressedWhileALogWindowOpens_BeforeItsEngineExists_DoNothing()
        {
            frmMDI mdi = StartMainWindow(NewFile("one\n"));
            try
            {
                bool pressed = false;
                EventHandler keys = delegate
                {
                    // Esc, Return and a wheel notch as the new window is shown, before ReLoadFile makes its engine.
                    frmLog opening = ActiveLog(mdi);
                    // The handler runs on every activation; only a window whose engine isn't made
                    // yet gets the keys.
                    if (opening.we == null)
                    {
                        pressed = true;
                        Raise(opening, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                        Raise(opening, "OnKeyUp", new KeyEventArgs(Keys.Escape));
                        Raise(opening, "OnKeyPress", new KeyPressEventArgs('\r'));
                        Raise(opening, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                    }
                };
                mdi.MdiChildActivate += keys;
                mdi.OpenFiles(new[] { NewFile("two\n") });
                mdi.MdiChildActivate -= keys;
                // pressed proves the keys arrived while the engine was null; the window must still
                // load normally.
                Assert.True(pressed);
                Assert.Equal(2, mdi.MdiChildren.Length);
                Assert.Equal(new[] { "two" }, AllLines(ActiveLog(mdi).we.idt));
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void OpensTheFilesDroppedOnTheMainWindowOrOnALogWindow()
        {
            frmMDI mdi = StartMainWindow(NewFile("first\n"));
            try
            {
                // Drops first on the log window, then on the MDI client area; each drop opens one
                // more window, three in all.
                foreach (Control target in new Control[] { ActiveLog(mdi), mdi.Controls.OfType<MdiClient>().Single() })
                {
                    DataObject data = new DataObject(DataFormats.FileDrop, new[] { NewFile("dropped\n") });
                    Raise(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Pump(100);
                }
                Assert.Equal(3, mdi.MdiChildren.Length);
                Assert.Equal(new[] { "dropped" }, AllLines(ActiveLog(mdi).we.idt));
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void CopiesTheSelectedLines_OrTheCurrentLine()
        {
            frmMDI mdi = StartMainWindow(NewFile("one\ntwo\nthree\n"));
            try
            {
                frmLog log = ActiveLog(mdi);
                // With nothing selected, Copy takes the current line, which after opening is the
                // last one.
                Click(mdi, "copyToolStripMenuItem");
                Assert.Equal("three", UTILS.ClipBoard.GetText());

                log.SelectStartLine(0);
                log.SelectEndLine(1);
                Click(mdi, "copyToolStripMenuItem");
                // Each selected line is copied with a line break after it.
                Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, UTILS.ClipBoard.GetText());
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void ReturnShowsTheCurrentLineInTheLineViewer_AndAViewerThatCannotBeFoundIsReported()
        {
            string viewer = Options.TextLineViewerPlugInName;
            frmMDI mdi = StartMainWindow(NewFile("one\ntwo\n"));
            try
            {
                Raise(ActiveLog(mdi), "OnKeyPress", new KeyPressEventArgs('\r'));
                // Return opens the line viewer showing the current line; a second Return hides it.
                Form shown = Application.OpenForms.Cast<Form>().Single(f => f.Name == "frmTextLineViewer" && f.Visible);
                Assert.Equal("two", UTILS.GetControl(shown, "textBox").Text);
                Raise(ActiveLog(mdi), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.False(shown.Visible);

                // No plug-in has the name of the options: Return says so and shows nothing.
                Options.TextLineViewerPlugInName = "None";
                mdi.OpenFiles(new[] { NewFile("three\n") });
                Raise(ActiveLog(mdi), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Name == "frmTextLineViewer" && f.Visible);
            }
            finally
            {
                Options.TextLineViewerPlugInName = viewer;
                mdi.Close();
            }
        }

        [Fact]
        public void CtrlClickAndCtrlShiftClickSelectTheClickedLines()
        {
            frmMDI mdi = StartMainWindow(NewFile("one\ntwo\nthree\n"));
            try
            {
                frmLog log = ActiveLog(mdi);
                int secondRow = Enumerable.Range(0, 100).First(y => log.we.GetScreenLineFromMousePosition(y) == 2);
                // Holding Ctrl, a click sets the selection start; with Ctrl+Shift, the second
                // click sets its end.
                Raise(log, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
                Raise(log, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 0, 0));
                Raise(log, "OnKeyDown", new KeyEventArgs(Keys.ShiftKey | Keys.Control | Keys.Shift));
                Raise(log, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, secondRow, 0));
                Click(mdi, "copyToolStripMenuItem");
                Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, UTILS.ClipBoard.GetText());
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void EditsTheLogWithTheEditorOfTheOptions_AsOneArgumentThoughItsNameHoldsASpace()
        {
            string fileName = Path.Combine(Temp, "my app.log");
            File.WriteAllText(fileName, "one\n");
            // An old timestamp lets the test see when the editor touches the file.
            File.SetLastWriteTime(fileName, new DateTime(2000, 1, 1));
            frmMDI mdi = StartMainWindow(fileName);
            string editor = Options.Editor;
            try
            {
                // This editor only updates the modification time of its arguments. If the name
                // were split at the space, it would touch two other files and the log's time would
                // not change.
                Options.Editor = "/usr/bin/touch";
                Click(mdi, "editWithEditorToolStripMenuItem");
                // The editor runs as its own process, so the test pumps until the timestamp
                // changes.
                PumpUntil(() => File.GetLastWriteTime(fileName).Year != 2000);
                Assert.NotEqual(2000, File.GetLastWriteTime(fileName).Year);
            }
            finally
            {
                Options.Editor = editor;
                mdi.Close();
            }
        }

        [Fact]
        public void FindsTheNextAndThePreviousMatch()
        {
            frmMDI mdi = StartMainWindow(NewFile("a\nwarning 1\nb\nwarning 2\nc\nwarning 3\n"));
            try
            {
                frmLog log = ActiveLog(mdi);
                // Starts at the top, so the first match is index 1; the matches are at 1, 3 and 5.
                log.we.CtrlHome();
                WhenShown("frmFindText", f =>
                {
                    ((ComboBox)UTILS.GetControl(f, "cboText")).Text = "warning";
                    // Setting DialogResult closes the modal dialog with OK.
                    f.DialogResult = DialogResult.OK;
                });
                Click(mdi, "findToolStripMenuItem");
                Assert.Equal(1, log.we.CurrentIndex);
                Click(mdi, "findNextToolStripMenuItem");
                Click(mdi, "findNextToolStripMenuItem");
                Assert.Equal(5, log.we.CurrentIndex);
                Click(mdi, "findPreviousToolStripMenuItem");
                Assert.Equal(3, log.we.CurrentIndex);

                // From a row clicked below the last line, the previous match is the last one.
                Raise(log, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 300, 0));
                Click(mdi, "findPreviousToolStripMenuItem");
                Assert.Equal(5, log.we.CurrentIndex);
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void InsertsAMarkIntoTheLog()
        {
            string fileName = NewFile("one\n");
            frmMDI mdi = StartMainWindow(fileName);
            try
            {
                Click(mdi, "insertMarkToolStripMenuItem");
                string[] lines = File.ReadAllLines(fileName);
                // The mark adds three lines after one, and the middle of them, the third line, is
                // the mark itself.
                Assert.Equal(4, lines.Length);
                Assert.Matches(@"^\*\*\* \[\d{4}-\d\d-\d\d \d\d-\d\d-\d\d\] \*+$", lines[2]);
            }
            finally
            {
                mdi.Close();
            }
        }

        [Fact]
        public void ArchivesTheLogPlainAndZipped()
        {
            // A fresh folder per run, so Single finds only the archives made here.
            string archivePath = Path.Combine(Temp, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(archivePath);
            string fileName = NewFile("to keep\n");
            Options.ArchivePath = archivePath;
            frmMDI mdi = StartMainWindow(fileName);
            try
            {
                Options.ArchiveAsZip = false;
                Click(mdi, "archiveToolStripMenuItem");
                string copy = Directory.GetFiles(archivePath).Single();
                Assert.EndsWith(Path.GetFileName(fileName), copy);
                Assert.Equal("to keep\n", File.ReadAllText(copy));

                Options.ArchiveAsZip = true;
                System.Threading.Thread.Sleep(1000);
                Click(mdi, "archiveToolStripMenuItem");
                string zip = Directory.GetFiles(archivePath, "*.zip").Single();
                using (ZipFile z = new ZipFile(zip))
                {
                    Assert.Equal(Path.GetFileName(fileName), z[0].Name);
                    // Size is the uncompressed length: to keep plus its newline is 8 bytes.
                    Assert.Equal(8, z[0].Size);
                }
            }
            finally
            {
                Options.ArchiveAsZip = false;
                mdi.Close();
            }
        }

        [Fact]
        public void ClearsTheLogOnlyWhenTheOptionsAllowIt()
        {
            string fileName = NewFile("one\ntwo\n");
            frmMDI mdi = StartMainWindow(fileName);
            try
            {
                Options.ArchiveAllowClearFile = false;
                Click(mdi, "clearFileToolStripMenuItem");
                // one and two with their newlines are 8 bytes; with clearing not allowed, they
                // stay.
                Assert.Equal(8, new FileInfo(fileName).Length);

                // A zip archive that cannot be written is not reported, and the log is not cleared.
                Options.ArchiveAllowClearFile = Options.ArchiveBeforeClear = Options.ArchiveAsZip = true;
                Options.ArchivePath = Path.Combine(Temp, "missing folder");
                Click(mdi, "archiveToolStripMenuItem");
                Assert.DoesNotContain("archived", Status(ActiveLog(mdi)));
                Click(mdi, "clearFileToolStripMenuItem");
                Assert.Equal(8, new FileInfo(fileName).Length);
                Assert.DoesNotContain("cleared", Status(ActiveLog(mdi)));

                // Without archiving first, clearing goes through and empties both the file and the
                // index.
                Options.ArchiveBeforeClear = Options.ArchiveAsZip = false;
                Click(mdi, "clearFileToolStripMenuItem");
                Assert.Equal(0, new FileInfo(fileName).Length);
                Assert.Equal(0, ActiveLog(mdi).we.idt.Index.Count);
            }
            finally
            {
                Options.ArchiveAllowClearFile = Options.ArchiveBeforeClear = Options.ArchiveAsZip = false;
                mdi.Close();
            }
        }

        [Fact]
        public void FiltersFromTheFilterBox_InStandardAndBookmarkMode()
        {
            frmMDI mdi = StartMainWindow(NewFile("ok\nan error\nok\n"));
            try
            {
                frmLog log = ActiveLog(mdi);
                // The Error filter keeps only an error, whose original line number is 1.
                mdi.CboFilters.SelectedItem = Options.Filters["Error"];
                Pump(100);
                Assert.Equal(1, log.we.idt.Index.Count);
                Assert.Equal(1u, log.we.idt.GetLineNumber(0));

                // MenuStrip derives from ToolStrip, so it is excluded to reach the toolbar.
                mdi.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip)).Items["toolStripButtonBookmarks"].PerformClick();
                Pump(100);
                // Bookmark mode keeps all three lines and bookmarks the match instead.
                Assert.Equal(3, log.we.idt.Index.Count);
                Assert.Contains("Bookmarks:1", Status(log));

                Click(mdi, "clearFilterToolStripMenuItem");
                // Clearing the filter removes both the selected filter and its bookmarks.
                Assert.Null(log.SelectedFilter);
                Assert.Equal(0, log.we.idt.Bookmarks.Count);
            }
            finally
            {
                mdi.Close();
            }
        }
    }
}
