/*
 * Holds the scrolling view of one indexed text file, and the file operations the viewer runs on
 * that file. The view state has four values: LineOffset is the 0-based index of the top line,
 * SelectedScreenLine is the 1-based cursor row, MaxRow is the number of rows, and ColOffset is the
 * horizontal shift. Each navigation method changes that state and then calls ShowPage. ShowPage
 * walks the visible rows and passes each one to the virtual ShowLine, which a subclass draws.
 * MaxRow must be set and the index loaded through LoadIndex before positions mean anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace LogViewer.Net
{
    #region Engine

    public class Engine
    {
        #region Private Fields

        private COptions _Options;
        protected int MaxCol = 0;
        protected int ColOffset = 0;
        protected string FindExpression = null;
        #endregion

        #region Public Fields

        public IndexedTextFile idt;

        #endregion
        #region Constructors

        public Engine(string fileName, COptions options, int encoding)
        {
            this._Options = options;
            this.idt = new IndexedTextFile(fileName, encoding);
        }
        #endregion

        #region Private Methods

        private string _FileExtension = null;

        #endregion
        #region Public Methods

        public int SelectedScreenLine
        {
            get { return _SelectedScreenLine; }
            set { _SelectedScreenLine = value; }
        }

        public string FileExtension
        {
            get
            {
                // The extension is computed once and cached, so a later change of idt.FileName is
                // not seen. For "logs/app.log", Extension is ".log" and the result is "log"; a
                // file with no extension gives an empty string.
                if (_FileExtension == null)
                {
                    FileInfo f = new FileInfo(this.idt.FileName);
                    _FileExtension = f.Extension.Replace(".", "");
                }

                return _FileExtension;
            }
        }

        private int _LineOffset = 0;
        private int _MaxRow = 0;


        public int LineOffset
        {
            get { return _LineOffset; }
            set { _LineOffset = value; }
        }

        public int MaxRow
        {
            set { _MaxRow = value; }
            get { return _MaxRow; }
        }

        /// <summary>
        /// Puts the last line on the bottom row and selects it. With 100 lines and MaxRow 30,
        /// LineOffset becomes 70 and the cursor row becomes 30, so CurrentIndex is 70 + 30 - 1 =
        /// 99. With 10 lines the offset -20 is clamped to 0, and the cursor goes to row 10.
        /// </summary>
        public void SetPositionToViewEndOfFile()
        {
            this.LineOffset = this.idt.Index.Count - this.MaxRow;
            if (this.LineOffset < 0)
            {
                this.LineOffset = 0;
            }

            this._SelectedScreenLine = this.MaxRow;

            if (this.idt.Index.Count < this.MaxRow)
            {
                this._SelectedScreenLine = this.idt.Index.Count;
            }
        }

        private int _SelectedScreenLine = 1;

        public ColorLinesInfo ColorLinesInfo
        {
            get { return _Options.GetColorLinesInfo(); }
        }

        public bool LoadIndex(bool updateIndex, InformProgress informProgress, lvFilter filter)
        {
            return this.idt.LoadIndex(updateIndex, informProgress, filter);
        }

        public string Title
        {
            get
            {
                return _Options.DisplayFullNameInWindowTitle
                    ? FileName
                    : new FileInfo(FileName).Name
                    ;
            }
        }

        public string FileName
        {
            get { return this.idt.FileName; }
        }

        public int CurrentIndex
        {
            get
            {
                return this.LineOffset + this.SelectedScreenLine - 1;
            }
        }

        public string CurrentLine
        {
            get
            {
                string l = this.idt.Lines(this.CurrentIndex);
                // When Lines returns null, the marker text is returned instead. Callers such as
                // EndLine and GetUserInfoString then read its length of 9 rather than a null.
                return l == null ? "***EOF***" : l;
            }
        }

        internal static object Options
        {
            get { return null; }
        }
        #endregion


        #region Edit functions

        public void DownLine()
        {
            DownLine(1);
        }

        /// <summary>
        /// While the cursor is above the bottom row, it moves down one row, but not past the last
        /// line of a short file. On the bottom row the page scrolls by rows and the cursor stays
        /// where it is. The scroll is clamped so the last page stays full: with 100 lines and
        /// MaxRow 30, offset 65 plus 10 is 75, and 75 + 30 &gt;= 100 sets the offset to 70.
        /// </summary>
        public void DownLine(int rows)
        {
            if (this.SelectedScreenLine < this.MaxRow)
            {
                // the selected line is not at the bottom
                if (this.SelectedScreenLine < this.idt.Index.Count)
                {
                    this.SelectedScreenLine += 1;
                }
            }
            else
            {
                // the selected line is at the bottom -> move page, because there are more line to read
                this.LineOffset += rows;
                if ((this.LineOffset + this.MaxRow) >= this.idt.Index.Count)
                {
                    this.LineOffset = this.idt.Index.Count - this.MaxRow;
                }
            }

            ShowPage();
        }

        public void UpLine()
        {
            UpLine(1);
        }

        public void UpLine(int rows)
        {
            if (this.SelectedScreenLine > 1)
            {
                // the cursor in not in the top line.  Just move the cursor.
                this.SelectedScreenLine -= 1;
            }
            else
            {
                this.LineOffset -= rows;
                if (this.LineOffset < 0)
                {
                    this.LineOffset = 0;
                }
            }

            ShowPage();
        }

        public void RightLine()
        {
            this.ColOffset += 10;
            ShowPage();
        }

        public bool IsLineDisplayed(int lineIndex)
        {
            // The MaxRow rows shown start at LineOffset, so the upper bound is exclusive.
            return lineIndex >= this.LineOffset && lineIndex < (this.LineOffset + this.MaxRow);
        }

        /// <summary>
        /// The given 0-based index becomes the top line and is selected. It is not clamped to the
        /// line count here.
        /// </summary>
        public void GotoLine(int line)
        {
            this.LineOffset = line;
            this.SelectedScreenLine = 1;
            ShowPage();
            ShowUserInfo();
        }

        public void LeftLine()
        {
            this.ColOffset -= 10;
            if (this.ColOffset < 0)
            {
                this.ColOffset = 0;
            }
            ShowPage();
        }

        public void HomeLine()
        {
            // When the view is already at column 0, Home acts as PageUp. Otherwise this press only
            // scrolls back to column 0.
            if (ColOffset == 0)
            {
                PageUp();
            }
            else
            {
                this.ColOffset = 0;
                ShowPage();
            }
        }

        public void EndLine()
        {
            // Shows the last ten characters of the current line. A 45-character line gives offset
            // 35, and a line shorter than ten characters gives 0.
            this.ColOffset = this.CurrentLine.Length - 10;
            if (this.ColOffset < 0)
            {
                this.ColOffset = 0;
            }

            ShowPage();
        }

        public void CtrlPageDown()
        {
            // A file shorter than one page keeps its first line on the top row.
            SetPositionToViewEndOfFile();
            this.ShowPage();
        }

        public void CtrlPageUp()
        {
            this.LineOffset = 0;
            this.SelectedScreenLine = 1;
            this.ShowPage();
        }

        public void CtrlHome()
        {
            CtrlPageUp();
            this.ColOffset = 0;
            this.ShowPage();
        }

        /// <summary>
        /// If the configured archive step fails, the file stays in place and the method returns
        /// false. Otherwise the engine closes its own handle before deleting the file. Any error is
        /// shown in a message box and gives false.
        /// </summary>
        public bool ClearFile()
        {
            if (_Options.ArchiveBeforeClear)
            {
                string archivedFileName = null;
                if (!ArchiveFile(ref archivedFileName))
                {
                    return false;
                }
            }

            try
            {
                this.idt.CloseFile();
                System.IO.File.Delete(FileName);
                UTILS.LogFile(FileName, null, true);
                return true;
            }
            catch (Exception ex)
            {
                UTILS.MsgBoxError(ex, MethodBase.GetCurrentMethod());
                return false;
            }
        }

        public void InsertMark()
        {
            try
            {
                // FileShare.ReadWrite lets the append open succeed while another process still has
                // the log open for writing.
                using (StreamWriter sw = new StreamWriter(new System.IO.FileStream(this.FileName, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite)))
                {

                    // The mark text may hold "[ENTER]", which is replaced by a line break. It may
                    // also hold the literal "[yyyy-mm-dd hh-mm-ss]", which is replaced by the
                    // local time with zero-padded fields, so hour 7 shows as 07.
                    String markString = _Options.InsertMark;
                    markString = markString.Replace("[ENTER]", Environment.NewLine);

                    DateTime n = DateTime.Now;
                    markString = markString.Replace("[yyyy-mm-dd hh-mm-ss]",
                        String.Format("[{0}-{1}-{2} {3}-{4}-{5}]", n.Year.ToString("0000"), n.Month.ToString("00"), n.Day.ToString("00"),
                        n.Hour.ToString("00"), n.Minute.ToString("00"), n.Second.ToString("00")));

                    sw.WriteLine(markString);
                }
            }
            catch (Exception ex)
            {
                UTILS.MsgBoxError(ex, MethodBase.GetCurrentMethod());
            }
        }

        public bool ArchiveFile(ref string archivedFileName)
        {
            try
            {
                FileInfo f = new FileInfo(FileName);
                DateTime d = DateTime.Now;
                // These fields are not zero-padded, so 7:05:09 appears as -7-5-9. The bracketed
                // suffix is placed before the file name inside ArchivePath.
                String archivingSuffix = string.Format("[{0}-{1}-{2}-{3}-{4}-{5}]", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);

                archivedFileName = String.Format("{0}/{1}{2}", _Options.ArchivePath, archivingSuffix, f.Name);

                if (_Options.ArchiveAsZip)
                {
                    lvZipManager z = new lvZipManager();
                    archivedFileName = archivedFileName + ".zip";
                    return z.ZipFile(FileName, archivedFileName);
                }
                else
                {
                    // File.Copy does not overwrite an existing file. A second archive of the same
                    // file within one second therefore throws, and the catch returns false.
                    System.IO.File.Copy(this.FileName, archivedFileName);
                    return System.IO.File.Exists(archivedFileName);
                }
            }
            catch (Exception ex)
            {
                UTILS.MsgBoxError(ex, MethodBase.GetCurrentMethod());
                return false;
            }
        }
        #endregion

        #region Navigation methods

        public void CtrlEnd()
        {
            CtrlPageDown();
        }

        /// <summary>
        /// The first press moves the cursor to the bottom row, or to the last line if the file is
        /// shorter than a page. A press while already on the bottom row scrolls by MaxRow - 1, so
        /// one line of the old page stays visible.
        /// </summary>
        public void PageDown()
        {
            if (this.SelectedScreenLine < MaxRow)
            {
                this.SelectedScreenLine = MaxRow;

                if (this.SelectedScreenLine > this.idt.Index.Count)
                {
                    this.SelectedScreenLine = this.idt.Index.Count;
                }
                ShowPage();
            }
            else
            {
                this.DownLine(MaxRow - 1);
            }
        }

        /// <summary>
        /// The first press moves the cursor to row 1. A press while on row 1 scrolls up by MaxRow -
        /// 1 rows.
        /// </summary>
        public void PageUp()
        {
            if (this.SelectedScreenLine > 1)
            {
                this.SelectedScreenLine = 1;
                ShowPage();
            }
            else
            {
                UpLine(MaxRow - 1);
            }
        }
        #endregion

        public virtual bool FindMatchLine(string line, String findExpression, bool re)
        {
            if (re)
            {
                return UTILS.QuickRegExp(line, findExpression, true);
            }
            // This is a case-insensitive substring test, so an empty expression matches every
            // line.
            return line.ToLower().IndexOf(findExpression.ToLower()) != -1;
        }

        public virtual void WarnUser(string text)
        {
        }

        public virtual void Close()
        {
            this.idt.CloseFile();
        }
        public virtual void ShowHelp() { }

        /// <summary>
        /// Rows beyond the last line are not passed to ShowLine. Loop index i is 0-based while the
        /// cursor row is 1-based, so row i is selected when SelectedScreenLine equals i + 1.
        /// </summary>
        public virtual void ShowPage()
        {
            ShowPageInitialize();

            for (int i = 0; i < this.MaxRow; i++)
            {
                int idx = this.LineOffset + i;

                if (idx < this.idt.Index.Indexes.Count)
                {
                    this.ShowLine(idx, i, this.ColOffset, this.SelectedScreenLine == i + 1);
                }
            }

            ShowPageTerminated();
        }
        public virtual void ShowPageInitialize() { }
        public virtual void ShowPageTerminated() { }

        public virtual void ShowLine(int index, int screenLine, int colOffset, bool select)
        {
        }

        public virtual void ShowUserInfo() { }

        public virtual string GetUserInfoString()
        {
            // Placeholder {3}, the total, appears before {1} in the text, giving for example
            // "Line:71/100, Col:0 Len:42".
            return String.Format("Line:{0}/{3}, Col:{1} Len:{2}",
                    (this.CurrentIndex + 1),
                    this.ColOffset,
                    this.CurrentLine.Length,
                    this.idt.Index.Count
                    );
        }
    };
    #endregion
}
