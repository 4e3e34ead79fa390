/*
 * Windows Forms side of the log engine: it overrides the Engine hooks ShowPageInitialize,
 * ShowLine, ShowPageTerminated and ShowUserInfo to draw through a RenderingEngine. Drawing is
 * deferred, because ShowPage and Refresh only invalidate the parent frmLog. OnPaint keeps its
 * PaintEventArgs only for the length of base.ShowPage, so the Graphics is reachable from the hooks
 * only inside that call. The rendering engine owns the selection, line height and font width, from
 * which the visible grid and the mouse-to-line conversions are derived. The class also copies
 * selections to the clipboard, runs plug-ins over selected lines and turns navigation keys into
 * engine movements.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LogViewer.Net.Utils;

namespace LogViewer.Net
{
    public class WinEngine : Engine
    {
        /// <summary>
        /// Receives the status text ShowUserInfo builds; when it is null the text is dropped.
        /// </summary>
        private OnShowUserInfoDelegate _OnShowUserInfo;
        private COptions _Options;
        /// <summary>
        /// Non-null only while OnPaint runs base.ShowPage; ShowPageTerminated reads its Graphics.
        /// </summary>
        private PaintEventArgs _PaintEventArgs;
        private frmLog _ParentForm;
        private RenderingEngine _RE;
        /// <summary>
        /// Character width in pixels used by ComputeMaxRowMaxCol; it is 12 only until
        /// ShowPageInitialize copies the rendering engine's FontWidth.
        /// </summary>
        private int _ZCharWidth = 12;

        public WinEngine(frmLog parentForm, string fileName, COptions options, OnShowUserInfoDelegate onShowUserInfoDelegate, int encoding)
            : base(fileName, options, encoding)
        {
            TRACER.TRACE_METHOD(parentForm, fileName, options);

            _OnShowUserInfo = onShowUserInfoDelegate;
            _ParentForm = parentForm;
            _Options = options;

            // This must come last: it reads _Options and _ParentForm, and creates _RE, which
            // Selection and the grid computation depend on.
            ResetRenderingEngine();
        }

        /// <summary>
        /// Streams the selected lines, or every line when no selection is defined, through plug-in
        /// p with each line's matching colour, then closes it and opens the file path Close
        /// returns. Progress is reported about every tenth of the lines. That is also when UI
        /// events are pumped and getUserCancelStatus is polled, so a cancel is noticed only at
        /// those points.
        /// </summary>
        public void ExecuteOnSelectionPlugIn(IlvPlugin p, ToolStripProgressBar progressBar, ToolStripStatusLabel toolStripStatusLabel, GetUserCancelStatus getUserCancelStatus, Form parentForm)
        {
            int startTime = Environment.TickCount;
            try
            {
                bool userCanceled = false;
                progressBar.Visible = true;
                toolStripStatusLabel.Text = p.UserMessage;
                p.Open(FileName, _Options.BackGroundColor, _Options.BackGroundColor, parentForm.Font);
                UTILS.DoEvents();

                // cent is the step between progress updates, a tenth of the line count: 250 lines
                // give 25, so updates happen at i = 0, 25, 50 and so on. Under 10 lines it would
                // be 0, so it is raised to 1 to avoid a modulo by zero.
                int cent = idt.Index.Count * 10 / 100;
                if (cent == 0)
                {
                    cent = 1;
                }
                for (int i = 0; i < idt.Index.Count; i++)
                {
                    if ((i % cent) == 0)
                    {
                        // Doubles keep the ratio from truncating to 0 under integer division: i =
                        // 125 of 250 gives 50.
                        progressBar.Value = (int)((((double)i) / ((double)idt.Index.Count)) * 100);
                        toolStripStatusLabel.Text = string.Format("{0} - Press Esc to cancel - {1}% done", p.UserMessage, progressBar.Value);
                        if (getUserCancelStatus())
                        {
                            userCanceled = true;
                            UTILS.MsgBoxWarning("Operation canceled by user");
                            break;
                        }
                        UTILS.DoEvents();
                    }

                    if (Selection.IsDefined)
                    {
                        // Selection.IsIn takes one-based line numbers, hence i + 1 against the
                        // zero-based index.
                        if (Selection.IsIn(i + 1))
                        {
                            string ln = idt.Lines(i);
                            p.Execute(ln, ColorLinesInfo.GetMatchingColor(ln, FileExtension));
                        }
                    }
                    else
                    {
                        string ln = idt.Lines(i);
                        p.Execute(ln, ColorLinesInfo.GetMatchingColor(ln, FileExtension));
                    }
                }

                // Close runs even after a cancel, but its result is used only when the run
                // completed.
                string r = p.Close();

                if (!userCanceled)
                {
                    // The plug-in's return value is taken as an output file path and opened only
                    // if that file exists.
                    if (System.IO.File.Exists(r))
                    {
                        UTILS.ExecFile(r);
                    }
                    else
                    {
                        UTILS.MsgBoxError("ERR_5003-OnSelection plugin did not return a file name");
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown. The plug-in is still closed, so the output it
                // opened is released; the finally block hides the bar and reports the time.
                UTILS.MsgBoxError(ex, System.Reflection.MethodBase.GetCurrentMethod());
                try
                {
                    p.Close();
                }
                catch
                {
                }
            }
            finally
            {
                // startTime is reused for the elapsed milliseconds; this block runs on completion,
                // cancel and error alike.
                startTime = Environment.TickCount - startTime;
                double execTime = startTime / 1000.0;
                toolStripStatusLabel.Text = string.Format("Executed in {0} second(s).", execTime);
                progressBar.Visible = false;
            }
        }
        /// <summary>
        /// Builds a fresh RenderingEngine from the current options, then recomputes the visible
        /// grid from its line height.
        /// </summary>
        public void ResetRenderingEngine()
        {
            // Rendering logic
            _RE = new RenderingEngine(_Options);
            ComputeMaxRowMaxCol();
        }
        /// <summary>
        /// With no selection the current line is copied; one-line and multi-line selections go
        /// through their getters, and any other type copies nothing.
        /// </summary>
        public void CopySelectionToClipBoard()
        {
            switch (this.Selection.Type)
            {
                case LogViewer.Net.Utils.SelectionType.NONE:
                    UTILS.ClipBoard.SetText(CurrentLine);
                    break;
                case LogViewer.Net.Utils.SelectionType.MULTI_LINE:
                    UTILS.ClipBoard.SetText(GetMultiLineSelection());
                    break;
                case LogViewer.Net.Utils.SelectionType.ONE_LINE:
                    UTILS.ClipBoard.SetText(GetOneLineSelection());
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns null unless a defined one-line selection exists. It then reads the line at
        /// EndLine - 1, because selection lines are one-based, and passes it to
        /// Selection.SelectedText.
        /// </summary>
        public string GetOneLineSelection()
        {
            if (this.Selection.Type == LogViewer.Net.Utils.SelectionType.ONE_LINE)
            {
                if (this.Selection.IsDefined)
                {
                    // One line selection
                    int i = this.Selection.EndLine - 1;
                    string ln = idt.Lines(i);
                    return this.Selection.SelectedText(ln);
                }
            }
            return null;
        }
        /// <summary>
        /// Scans every line and appends each selected one plus a newline, so the result ends with a
        /// newline; with no defined selection it returns an empty string.
        /// </summary>
        public string GetMultiLineSelection()
        {
            // Multi line selection
            System.Text.StringBuilder selectedText = new System.Text.StringBuilder(16384);

            for (int i = 0; i < idt.Index.Count; i++)
            {
                if (this.Selection.IsDefined)
                {
                    if (this.Selection.IsIn(i + 1))
                    {
                        selectedText.Append(idt.Lines(i));
                        selectedText.Append(Environment.NewLine);
                    }
                }
            }
            return selectedText.ToString();
        }

        public LogViewer.Net.Utils.Selection Selection
        {
            get { return _RE.Selection; }
        }

        /// <summary>
        /// Resize handler: recomputes the grid, resets the rendering engine and queues a repaint.
        /// </summary>
        public void OnResize(object sender, EventArgs e)
        {
            TRACER.TRACE_METHOD(sender, e);

            this.ComputeMaxRowMaxCol();
            _RE.Reset();
            _ParentForm.Invalidate();
        }
        /// <summary>
        /// Counts the columns and rows that fit in the form, less the option offsets, plus one
        /// partial cell: a 1000-pixel width, a 40-pixel offset and 12-pixel characters give 960 /
        /// 12 + 1 = 81 columns.
        /// </summary>
        public void ComputeMaxRowMaxCol()
        {
            MaxCol = (_ParentForm.Width - _Options.RenderingXSizeDecOffSet) / _ZCharWidth + 1;
            MaxRow = (_ParentForm.Height - _Options.RenderingYSizeDecOffSet) / _RE.LineHeight + 1;
            if (_ParentForm.WindowState == FormWindowState.Maximized)
            {
                MaxRow-=1;
            }
        }
        /// <summary>
        /// The only path that sets _PaintEventArgs; finally clears it even if drawing throws, so no
        /// Graphics is kept past the paint event.
        /// </summary>
        public void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                TRACER.TRACE_METHOD(sender, e);

                _PaintEventArgs = e;
                base.ShowPage();
            }
            finally
            {
                _PaintEventArgs = null;
            }
        }

        /// <summary>
        /// Draws nothing itself; invalidating the form makes drawing wait for a paint event.
        /// </summary>
        public override void ShowPage()
        {
            TRACER.TRACE_METHOD();

            this.Refresh();
        }

        public void Refresh()
        {
            _ParentForm.Invalidate();
        }

        /// <summary>
        /// Forwards one screen line's draw request to OnPaintLine unchanged.
        /// </summary>
        public override void ShowLine(int index, int screenLine, int colOffset, bool select)
        {
            OnPaintLine(index, screenLine, colOffset, select);
        }

        /// <summary>
        /// Builds the status text for the cursor line, whose zero-based index is LineOffset +
        /// SelectedScreenLine - 1, and hands it to the delegate. If that line can't be read,
        /// nothing is reported.
        /// </summary>
        public override void ShowUserInfo()
        {
            TRACER.TRACE_METHOD();

            string cl = idt.Lines(LineOffset + SelectedScreenLine - 1);
            if (cl == null)
            {                
                return;
            }

            string selection = "";
            if (this.Selection.IsDefined)
            {
                if (this.Selection.IsOneLine)
                {
                    // A one-line selection reads as line-[start/end column], for example 12-[3/9];
                    // a multi-line one reads as start:end[span], for example 10:14[4].
                    selection = string.Format("{0}-[{1}/{2}]", this.Selection.StartLine, this.Selection.StartColumn, this.Selection.EndColumn);
                }
                else
                {
                    selection = string.Format("{0}:{1}[{2}]", this.Selection.StartLine, this.Selection.EndLine, this.Selection.EndLine - this.Selection.StartLine);
                }
            }

            // Arguments arrive as line, total, offset and length, so {3} is the length and {2} the
            // scroll, as in Line:42/1000, Len:80, HScroll:0.
            string format = "Line:{0}/{1}, Len:{3}, HScroll:{2}";
            string info = string.Format(format, LineOffset + SelectedScreenLine, idt.Index.Count, ColOffset, cl.Length);
            if (idt.Bookmarks.Count>0)
            {
                info += string.Format(", Bookmarks:{0}", idt.Bookmarks.Count);
            }
            if (selection.Length > 0)
            {
                info += string.Format(", Selection:{0}", selection);
            }
            info += string.Format(", Index Time:{0}", idt.LoadIndexTime);

            if (_OnShowUserInfo!=null)
            {
                _OnShowUserInfo(info);
            }
        }

        private int TopPosition
        {
            get { return _Options.TopPosition; }
        }

        /// <summary>
        /// Uses the Graphics of the paint in progress, which exists only while OnPaint is running.
        /// </summary>
        public override void ShowPageTerminated()
        {
            _RE.Terminate(_PaintEventArgs.Graphics);
        }

        /// <summary>
        /// Sizes the rendering engine to the form and adopts its FontWidth, so later column counts
        /// use the real character width instead of 12.
        /// </summary>
        public override void ShowPageInitialize()
        {
            _RE.Initialize(_ParentForm.Width, _ParentForm.Height);
            _ZCharWidth = _RE.FontWidth;
        }

        /// <summary>
        /// Draws one log line. It skips unreadable lines, colours the line by the rules for the
        /// file extension, drops the first colOffset characters for horizontal scroll and places it
        /// at TopPosition plus screenLine line heights.
        /// </summary>
        private void OnPaintLine(int index, int screenLine, int colOffset, bool selected)
        {
            bool isBookmarked = idt.Bookmarks.IsBookmarked(index);
            
            // Get the raw line
            string cl = idt.Lines(index);
            
            if (cl == null)
            {
                return;
            }

            // Trim the trailing chars
            cl = cl.TrimEnd(new char[] { });

            using (SolidBrush drawBrush = new SolidBrush(ColorLinesInfo.GetMatchingColor(cl, FileExtension)))
            {
                // Really a physical line to display
                cl = colOffset > cl.Length ? "" : cl.Substring(colOffset);
                int ypos = TopPosition + (screenLine * _RE.LineHeight);
                // index + 1 is the one-based index position; the last argument is
                // idt.GetLineNumber(index) plus one, passed separately.
                _RE.DrawTextLine(selected, index + 1, screenLine, ypos, drawBrush, cl, isBookmarked, idt.GetLineNumber(index) + 1);
            }
        }

        /// <summary>
        /// Moves the cursor row and queues a repaint through ShowPage.
        /// </summary>
        public void SetSelectedScreenLine(int newSelectedScreenLine)
        {            
            SelectedScreenLine = newSelectedScreenLine;
            // No I/O done
            this.ShowPage();
        }

        /// <summary>
        /// Turns a y pixel into a one-based screen row: with 16-pixel lines, y = 40 gives 40 / 16 +
        /// 1 = 3.
        /// </summary>
        public int GetScreenLineFromMousePosition(int mouseY)
        {
            int i = ((mouseY) / _RE.LineHeight) + 1;
            // Division truncates toward zero, so i is 0 only when y / LineHeight is -1; points
            // further up give negative rows.
            if (i == 0)
            {
                i = 1;
            }
            return i;
        }
        /// <summary>
        /// Same row computation, shifted by the scroll: with LineOffset 100, 16-pixel lines and y =
        /// 40, row 3 maps to index 102.
        /// </summary>
        public int GetSelectedLineFromMousePosition(int mouseY)
        {
            int i = ((mouseY) / _RE.LineHeight) + 1;
            if (i == 0)
            {
                i = 1;
            }
            // Adding LineOffset turns the one-based screen row into the zero-based index of its line.
            return LineOffset + i - 1;
        }
        /// <summary>
        /// Removes the line-number gutter, then counts one-based columns: a 50-pixel gutter, an
        /// 8-pixel font and x = 90 give 40 / 8 + 1 = 6.
        /// </summary>
        public int GetScreenColumnFromMousePosition(int mouseX)
        {
            mouseX = mouseX - _Options.ShowLineNumberOffSet;
            int i = ((mouseX) / _RE.FontWidth)+1;
            // i drops below zero only two or more character widths left of the gutter edge; nearer
            // points give 1 or 0, which pass through.
            if (i < 0)
            {
                return -1;
            }
            return i;
        }


        /// <summary>
        /// Execute a KeyBoard action.
        /// Invoked on KeyDown by BackGround arrow movement
        /// </summary>
        public void ExecuteBackGroundTask(BackGroundTask backGroundTask)
        {
            // Maps the key to a movement, with Ctrl selecting the Ctrl variants of Home, End,
            // PageDown and PageUp. Other keys move nothing, but UI events are still pumped.
            switch (backGroundTask.E.KeyCode)
            {
                case Keys.Right:
                    RightLine();
                    break;
                case Keys.Left:
                    LeftLine();
                    break;
                case Keys.Down:
                    DownLine();
                    break;
                case Keys.Up:
                    UpLine();
                    break;
                case Keys.Home:
                    if (backGroundTask.E.Control)
                    {
                        CtrlHome();
                    }
                    else
                    {
                        HomeLine();
                    }
                    break;
                case Keys.End:
                    if (backGroundTask.E.Control)
                    {
                        CtrlEnd();
                    }
                    else
                    {
                        EndLine();
                    }
                    break;
                case Keys.PageDown:
                    if (backGroundTask.E.Control)
                    {
                        CtrlPageDown();
                    }
                    else
                    {
                        PageDown();
                    }
                    break;
                case Keys.PageUp:
                    if (backGroundTask.E.Control)
                    {
                        CtrlPageUp();
                    }
                    else
                    {
                        PageUp();
                    }
                    break;            
                    
            }
            UTILS.DoEvents();
        }
        /// <summary>
        /// Clears the task stored on the parent form.
        /// </summary>
        public void StopBackGroundTask()
        {
            _ParentForm.BackGroundTask = null;
        }
        public void StartBackGroundTask(KeyEventArgs e)
        {
            // Stores the key as the form's current task and performs its first movement at once.
            _ParentForm.BackGroundTask = new BackGroundTask(e);
            this.ExecuteBackGroundTask(_ParentForm.BackGroundTask);
        }
    }
}
