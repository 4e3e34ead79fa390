/*
 * An MDI child window that shows one log file through a WinEngine, which indexes, paints, selects
 * and moves through the lines; the form passes keyboard, mouse and scroll-bar input to it and
 * shows its messages in the status strip. ReLoadFile is the main path: it downloads a URL to a
 * local file if needed, then builds or extends the index with a progress callback that Esc can
 * cancel, and finally sets the scroll range and repaints. A timer polls the index for file changes
 * and reloads fully when the file shrank or was recreated, or incrementally when it grew. The
 * Loading flag, mirrored into the parent form, blocks painting, resizing and mouse handling while
 * indexing runs. One line-viewer plug-in instance is cached per form; the Enter key opens and
 * closes it, and each cursor move updates it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace LogViewer.Net
{
	/// <summary>
	/// Every MDI call goes through the MDI property, so the parent must be a frmMDI.
	/// </summary>
	public class frmLog : System.Windows.Forms.Form
	{
		#region Declarations

		/// <summary>
		/// Null until the first ReLoadFile; each full reload closes the old engine and makes a new
		/// one.
		/// </summary>
		private WinEngine _we;

		/// <summary>
		/// After a URL download this holds the local path that UTILS.GetURLAndSaveItToFile
		/// returned, not the URL.
		/// </summary>
		private string _FileName;

		/// <summary>
		/// Keeps the original URL so SetFilters can put it back and the next reload downloads it
		/// again.
		/// </summary>
		private string _HTTPFileName;

		private COptions _Options;
		private BackGroundTask _BackGroundTask;

		/// <summary>
		/// Set in KeyDown and cleared in KeyUp; frmLog_MouseUp reads it, together with _ShiftDown,
		/// to choose which end of the selection a click sets.
		/// </summary>
		private bool _CtrlDown;

		private bool _ShiftDown;

		/// <summary>
		/// Set by Esc in KeyUp; reset at the start of each load, search or plug-in run, and polled
		/// by each of them.
		/// </summary>
		private bool _UserCanceled;

		public lvFilter SelectedFilter;

		private bool _TextLineViewerPlugInOn;

		/// <summary>
		/// The background timer acts only when this equals "CloseForm"; any other value is ignored.
		/// </summary>
		private string _BackGroundAction;

		private string _UserName;

		private string _PassWord;

		private int _TimeOut;

		private EventViewerMonitor _EventViewerMonitor;

		/// <summary>
		/// Passed only to the WinEngine constructor, so a new encoding takes effect only on a full
		/// reload.
		/// </summary>
		private int _Encoding;

		private bool _Loading;

		/// <summary>
		/// Worked out once on first read and then kept.
		/// </summary>
		private string _ShortFileName;

		private bool frmLog_KeyDownIn;

		/// <summary>
		/// True when a scroll-bar drag turned monitoring off, so EndScroll knows to turn it back
		/// on.
		/// </summary>
		private bool _ScrollPausedMonitoring;

		/// <summary>
		/// Result of the find plug-in's dialog; element 1 holds the direction, "down" or "up". It
		/// is kept between searches so Find Next and Find Previous reuse the last query.
		/// </summary>
		private string[] _FindInfo;

		/// <summary>
		/// The Clone of the plug-in picked by GetTextLineViewerPlugIn; it is nulled whenever the
		/// viewer choice or the options change, so the next use resolves it again.
		/// </summary>
		private IlvPlugin _TextLineViewerPlugInInstance;
		private System.Windows.Forms.StatusStrip statusStrip1;

		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

		private System.Windows.Forms.ToolStripProgressBar ProgressBar;

		private System.Windows.Forms.TextBox KeyBoardTextBox;

		private System.Windows.Forms.VScrollBar vScrollBar;

		private System.Windows.Forms.Timer tmrFileDetectionChange;

		private System.Windows.Forms.Timer tmrBackGroundAction;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem selectStartLineToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem selectEndLineToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

		private System.Windows.Forms.ToolStripMenuItem textLineViewerPlugInsToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem plugInDummyToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem textProcessorPlugInsToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

		private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem encodingToolStripMenuItem;
        private ToolStripMenuItem reloadAsUnicodeToolStripMenuItem1;
        private ToolStripMenuItem windowsCodePage1252ToolStripMenuItem;

		internal WinEngine we { get { return _we; } }
		private IContainer components;

		private bool Loading {
			get {
				return _Loading;
			}
			set {
				_Loading = value;
				// The constructor sets Loading before InitializeComponent, when this timer is
				// still null, so the parent is not touched before MdiParent and the controls
				// exist.
				if (tmrBackGroundAction != null) {
					MDI.Loading = _Loading;
				}
			}
		}

		/// <summary>
		/// The getter reflects only the file-change timer, but the setter switches both timers
		/// together.
		/// </summary>
		public bool Monitoring {
			get {
				return tmrFileDetectionChange.Enabled;
			}
			set {
				tmrFileDetectionChange.Enabled = value;
				tmrBackGroundAction.Enabled = value;
			}
		}

		public BackGroundTask BackGroundTask {
			get {
				return _BackGroundTask;
			}
			set {
				_BackGroundTask = value;
			}
		}

		public string FileName {
			get {
				return _we.FileName;
			}
		}

		public string ShortFileName {
			get {
				if (_ShortFileName == null) {
					_ShortFileName = new FileInfo(FileName).Name;
				}
				return _ShortFileName;
			}
		}
		#endregion Declarations

		#region Initialization

		/// <summary>
		/// Order matters: Show and DoEvents run before the first load so the window and its
		/// progress bar are visible while indexing; the plug-in menus, title and filter list are
		/// filled only after a successful load, since they need the engine.
		/// </summary>
		public frmLog(System.Windows.Forms.Form parent, COptions options, string fileName, string userName, string passWord, int timeOut, EventViewerMonitor eventViewerMonitor)
		{
			this._EventViewerMonitor = eventViewerMonitor;
			this.Loading = true;
			this._Options = options;
			this.MdiParent = parent;
			this._FileName = fileName;
			this.BackColor = options.BackGroundColor;
			this._UserName = userName;
			this._PassWord = passWord;
			this._TimeOut = timeOut;
			InitializeComponent();
			// All drawing is done by the engine from frmLog_Paint, so the form paints itself,
			// double-buffered.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			if (this.MdiParent != null) {
				base.WindowState = FormWindowState.Maximized;
			}
			base.Show();
			UTILS.DoEvents();
			// When the first load fails or is cancelled the form closes and construction stops;
			// ReLoadFile has cleared Loading, so the other windows go on monitoring.
			if (!ReLoadFile(updateOnly: false, isActiveWindow: true)) {
				base.Close();
				return;
			}
			this._Options.PlugInManager.PlugIns.Populate(this.textLineViewerPlugInsToolStripMenuItem, "LineViewer", OnUserChangeTextLineViewerPlugIn, this._Options.TextLineViewerPlugInName);
			this._Options.PlugInManager.PlugIns.Populate(this.textProcessorPlugInsToolStripMenuItem, "TextProcessor", OnSelectionPlugIn_Click, "");
			SetWindowTitle();
			_we.ShowUserInfo();
			PopulateFilterComboBox();
		}


		public void OnSelectionPlugIn_Click(object sender, EventArgs e)
		{
			MDI.ToolPlugIn_Click(sender, e);
		}


		/// <summary>
		/// Because GetTextLineViewerPlugIn tries a plug-in matching the file extension first, the
		/// name saved here only applies to files whose extension matches no plug-in.
		/// </summary>
		private void OnUserChangeTextLineViewerPlugIn(object sender, EventArgs e)
		{
			if (sender is ToolStripItem) {
				ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
				foreach (ToolStripMenuItem item in this.textLineViewerPlugInsToolStripMenuItem.DropDownItems) {

					item.Checked =false;

				}
				toolStripMenuItem.Checked = true;
				IlvPlugin ilvPlugIn = toolStripMenuItem.Tag as IlvPlugin;
				this._Options.TextLineViewerPlugInName = ilvPlugIn.Name;
				// The open viewer is closed before its instance is dropped.
				CloseTextLineViewerPlugIn();
				this._TextLineViewerPlugInInstance = null;
			}
		}

		/// <summary>
		/// Returns true once the engine has built the index; returns false when a URL cannot be
		/// fetched or LoadIndex reports failure. With updateOnly true the existing engine extends
		/// its index instead of being replaced. Because _FileName keeps the local download path,
		/// later timer, encoding or ClearFilters reloads read that file without fetching again.
		/// </summary>
		private bool ReLoadFile(bool updateOnly, bool isActiveWindow)
		{
			bool monitoring = Monitoring;
			this.Loading = true;
			this._UserCanceled = false;
			if (UTILS.IsURL(this._FileName)) {
				this._HTTPFileName = this._FileName;
				this._FileName = UTILS.GetURLAndSaveItToFile(this._FileName, this._TimeOut, this._UserName, this._PassWord);
				if (this._FileName == null) {
					UTILS.MsgBoxError(string.Format("ERR_5008-Cannot load url:'{0}'", this._HTTPFileName));
					this.Loading = false;
					return false;
				}
			}
			using (CWaitCursor cWaitCursor = new CWaitCursor(this.ParentForm)) {
				if (!updateOnly) {
					if (this._we != null) {
						this._we.Close();
					}
					this._we = new WinEngine(this, this._FileName, this._Options, OnShowUserInfo, this._Encoding);
				}
				// Inside this interpolated string {0} is the integer zero, so the first status
				// reads "0 % Done - 0 Lines Indexed" until OnInformProgress reports.
				Status($"Indexing '{ShortFileName}' - Press Esc to cancel - {0} % Done - {0} Lines Indexed");
				try {
					// Monitoring is off while the file loads, so no timer tick starts a reload
					// inside this one; finally restores it.
					Monitoring = false;
					ShowProgressBar(status: true);
					if (isActiveWindow) {
						this.Show();
						UTILS.DoEvents();
					}
					if (this._we.LoadIndex(updateOnly, OnInformProgress, this.SelectedFilter)) {
						// Scroll values are 0-based line indexes, the same as CurrentIndex in
						// OnShowUserInfo; 1,000 indexed lines give the range 0 to 999.
						this.vScrollBar.Maximum = this._we.idt.Index.Count - 1;
						this.vScrollBar.Minimum = 0;
						// Loading must be false before frmLog_Resize, which skips the engine while
						// loading.
						this.Loading = false;
						frmLog_Resize(null, null);
						// Every successful load, incremental ones included, moves the view to the
						// end of the file.
						_we.SetPositionToViewEndOfFile();
						this.Invalidate();
						this._we.ShowUserInfo();
						this.KeyBoardTextBox.Focus();
						return true;
					}
					this.Loading = false;
					return false;
				}
				finally {
					ShowProgressBar(status: false);
					Monitoring = monitoring;
				}
			}
		}

		public void ReDraw(bool gotoToTheEndOfFile)
		{
			if (gotoToTheEndOfFile) {
				this._we.SetPositionToViewEndOfFile();
			}
			this.Invalidate();
		}

		public void ResetUIAndReDraw()
		{
			UpdateAfterOptionsChanged(redrawAllChildren: false);
			ReDraw(gotoToTheEndOfFile: false);
		}


		/// <summary>
		/// The viewer instance is dropped so the next Enter resolves a plug-in under the new
		/// options. The refresh interval is set only here, so the designer's 2000 ms applies until
		/// the first options change; RefreshEverySeconds = 5 gives 5000 ms.
		/// </summary>
		private void UpdateAfterOptionsChanged(bool redrawAllChildren)
		{
			CloseTextLineViewerPlugIn();
			this._TextLineViewerPlugInInstance = null;
			SetWindowTitle();
			_we.ComputeMaxRowMaxCol();
			this.tmrFileDetectionChange.Interval = this._Options.RefreshEverySeconds * 1000;
			this._Options.ForceToReloadColorLinesInfo();
			PopulateFilterComboBox();
			_we.ResetRenderingEngine();
			if (redrawAllChildren) {
				MDI.RedrawAllChildren(check_IfNeededToRecomputeMaxCol: false);
			}
		}

		private void PopulateFilterComboBox()
		{
			this._Options.Filters.Populate(MDI.CboFilters, this.SelectedFilter);
		}

		private void SetWindowTitle()
		{
			this.Text = this._we.Title;
		}

		/// <summary>
		/// The return value tells the engine whether to go on, so it becomes false once Esc has set
		/// _UserCanceled.
		/// </summary>
		private bool OnInformProgress(int percent, long lineIndexed)
		{
			Status($"Indexing '{ShortFileName}' - Press Esc to cancel - {percent} % Done - {lineIndexed} Lines Indexed");
			// The clamp protects only the bar: the status line is already formatted, so 103 shows
			// as "103 %" while the bar sets 100, within the ToolStripProgressBar default maximum.
			if (percent > 100) {
				percent = 100;
			}
			this.ProgressBarValue = percent;
			return this._UserCanceled == false;
		}

		/// <summary>
		/// The DoEvents calls here and in ProgressBarValue and Status let the UI update during long
		/// synchronous work; they are also the only way the Esc KeyUp arrives to cancel it.
		/// </summary>
		private void ShowProgressBar(bool status)
		{
			this.ProgressBar.Visible = status;
			UTILS.DoEvents();
		}

		public int ProgressBarValue {
			get {
				return this.ProgressBar.Value;
			}
			set {
				this.ProgressBar.Value = value;
				UTILS.DoEvents();
			}
		}

		public void Status(string m)
		{
			this.toolStripStatusLabel1.Text = m;
			UTILS.DoEvents();
		}

		private void hahaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this.Text);
		}

		public void ShowFileInformation()
		{
			WindowsAPI.ShowFileProperties(this.FileName);
		}

		/// <summary>
		/// LargeChange is one less than the visible row count, so 40 rows page by 39; it is left as
		/// is when that value is not positive.
		/// </summary>
		private void frmLog_Resize(object sender, EventArgs e)
		{
			try {
				if (!this.Loading) {
					_we.OnResize(sender, e);
					int largeChange = _we.MaxRow - 1;
					if (largeChange > 0) {
						this.vScrollBar.LargeChange = largeChange;
					}
				}
				// The hidden keyboard text box is kept one pixel wide at the left edge, half over
				// the status strip, where it takes focus without showing.
				this.KeyBoardTextBox.Width = 1;
				this.KeyBoardTextBox.Left = 0;
				this.KeyBoardTextBox.Top = this.statusStrip1.Top - this.KeyBoardTextBox.Height / 2;

			}
			catch (Exception ex) {
				UTILS.MsgBoxError(ex, MethodBase.GetCurrentMethod());
			}
		}

		private void frmLog_Paint(object sender, PaintEventArgs e)
		{
			if (!this.Loading) {
				Program.AddDebugMessage($"Refresh MaxRow:{_we.MaxRow}, LineOffset:{_we.LineOffset}, SelectedScreenLine:{_we.SelectedScreenLine}");
				this._we.OnPaint(sender, e);
			}
		}

		/// <summary>
		/// Modifier flags are cleared only when the key-up event no longer reports that modifier.
		/// </summary>
		private void frmLog_KeyUp(object sender, KeyEventArgs e)
		{
			if (!e.Control) {
				this._CtrlDown = false;
			}
			if (!e.Shift) {
				this._ShiftDown = false;
			}
			if (e.KeyCode != Keys.Escape) {
				return;
			}
			this._UserCanceled = true;
		}

		/// <summary>
		/// Ctrl+Shift+Enter sets the selection end and Ctrl+Enter the start at the current line;
		/// every key, these included, is then passed to the engine as a BackGroundTask.
		/// </summary>
		private void frmLog_KeyDown(object sender, KeyEventArgs e)
		{
			// This flag blocks re-entry, since DoEvents calls made while a key is handled can
			// deliver further key or wheel events; a key that comes before ReLoadFile has made
			// the engine does nothing.
			if (!this.frmLog_KeyDownIn && this._we != null) {
				try {
					this.frmLog_KeyDownIn = true;
					if (e.Control) {
						this._CtrlDown = true;
					}
					if (e.Shift) {
						this._ShiftDown = true;
					}
					if (e.Control && e.Shift && e.KeyCode == Keys.Return) {
						SelectEndLine(_we.CurrentIndex);
					}
					else if (e.Control && e.KeyCode == Keys.Return) {
						SelectStartLine(_we.CurrentIndex);
					}
					_we.ExecuteBackGroundTask(new BackGroundTask(e));
					_we.ShowUserInfo();

				}
				finally {
					this.frmLog_KeyDownIn = false;
				}
			}
		}

		/// <summary>
		/// Returns the archive file name from the engine, or null when the engine reports failure;
		/// the status text is cleared in either case.
		/// </summary>
		public string ArchiveFile()
		{
			try {
				Status("Archiving...");
				string archivedFileName = null;
				if (this._we.ArchiveFile(ref archivedFileName)) {
					return archivedFileName;
				}
				return null;
			}
			finally {
				Status("");
			}
		}

		/// <summary>
		/// After the engine empties the file, a full reload rebuilds the index from the now empty
		/// file.
		/// </summary>
		public void ClearFile()
		{
			if (this._Options.ArchiveAllowClearFile) {
				if (!this._we.ClearFile()) {
					return;
				}
				ReLoadFile(updateOnly: false, isActiveWindow: true);
				RefreshMDIUI();
				Status(string.Format("File '{0}' has been cleared", Path.GetFileName(this.FileName)));
			}
			else {
				UTILS.MsgBoxError("ERR_5005-Clear file is not allowed. See Options tab Archive");
			}
		}

		public void CopySelectionToClipBoard()
		{
			this._we.CopySelectionToClipBoard();
		}

		public void EditWithEditor()
		{
			// The path is quoted so a path with spaces reaches the editor as one argument.
			CTool.ExecProgram(this._Options.Editor, "\"" + this.FileName + "\"", false);
		}

		/// <summary>
		/// Ignored while a load is running. The caller's filter object is changed in place to
		/// Bookmark or Standard type before it is stored.
		/// </summary>
		public void SetFilters(lvFilter f, bool bookmarkMode)
		{
			if (Loading == false) {
				if (this._HTTPFileName != null) {
					this._FileName = this._HTTPFileName;
				}
				if (f != null) {
					f.FilterType = (bookmarkMode ? lvFilterType.Bookmark : lvFilterType.Standard);
				}
				this.SelectedFilter = f;
				ReLoadFile(updateOnly: false, isActiveWindow: true);
				RefreshMDIUI();
			}
		}

		public void StartStopMonitoring(System.Windows.Forms.ToolStripButton toolStripButtonStartStop, System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem)
		{
			Monitoring = !Monitoring;
			RefreshMDIUI();
		}

		public void EditColors()
		{
			frmColorsEdit frmColorsEdit = new frmColorsEdit();
			if (frmColorsEdit.Open(this._Options)) {
				UpdateAfterOptionsChanged(redrawAllChildren: false);
				MDI.ResetUIAndReDrawAll(reloadIndex: false);
			}
		}

		public void EditFilters()
		{
			frmFilter frmFilter = new frmFilter();
			lvFilter lvFilter = frmFilter.Open(this._Options, this.SelectedFilter);
			if (lvFilter != null) {
				this.SelectedFilter = lvFilter;
			}
			UpdateAfterOptionsChanged(redrawAllChildren: true);
		}

		/// <summary>
		/// Passed as a delegate so the plug-in run can poll for Esc itself.
		/// </summary>
		private bool GetUserCancelStatus()
		{
			return this._UserCanceled;
		}

		public void ExecuteOnSelectionPlugIn(IlvPlugin p)
		{
			this._UserCanceled = false;
			using (new CWaitCursor(this)) {
				_we.ExecuteOnSelectionPlugIn(p, this.ProgressBar, this.toolStripStatusLabel1, GetUserCancelStatus, this);
			}
		}

		public void InsertMark()
		{
			_we.InsertMark();
		}

		public void ClearFilters()
		{
			this.SelectedFilter = null;
			ReLoadFile(updateOnly: false, isActiveWindow: true);
			RefreshMDIUI();
		}

		public void EditOptions()
		{
			frmOptions frmOptions = new frmOptions();
			if (frmOptions.Open(this._Options)) {
				_we.ShowPage();
				MDI.ResetFont();
			}
		}

		/// <summary>
		/// The dialog returns a 1-based line, or -1 when cancelled; the engine is 0-based, so
		/// entering 10 goes to index 9.
		/// </summary>
		public void GotoLine()
		{
			frmGotoLine frmGotoLine = new frmGotoLine();
			int line = frmGotoLine.Open();
			if (line != -1) {
				_we.GotoLine(line - 1);
			}
		}

		/// <summary>
		/// The dialog opens on the first search or on ASK_USER, with no start shift; Next and
		/// Previous reuse _FindInfo and start one line past the current one. If the dialog returns
		/// null, nothing is searched. From the last line, Next starts at Count and reports "Text
		/// not found" at once.
		/// </summary>
		public void Find(FIND_DIRECTION dir)
		{
			IlvPlugin findTextPlugIn = this._Options.FindTextPlugIn;
			this._UserCanceled = false;
			int startIndex = _we.CurrentIndex;
			if (this._FindInfo == null || dir == FIND_DIRECTION.ASK_USER) {
				this._FindInfo = findTextPlugIn.Open(this.FileName);
			}
			else if (dir == FIND_DIRECTION.NEXT) {
				this._FindInfo[1] = "down";
				startIndex++;
			}
			else {
				this._FindInfo[1] = "up";
				startIndex--;
			}
			if (this._FindInfo != null) {
				try {
					if (this._FindInfo[1] == "down") {
						using (new CWaitCursor(ParentForm)) {
							bool found = false;
							for (int i = startIndex; i < _we.idt.Index.Count; i++) {
								// Status and the Esc check run only on every 512th index (0, 512,
								// 1024, ...); the DoEvents inside Status is what lets Esc reach
								// _UserCanceled.
								if (i % 512 == 0) {
									Status($"Searching {i}/{_we.idt.Index.Count} - Press Esc to cancel");
									if (this._UserCanceled) {
										break;
									}

								}
								if (findTextPlugIn.Execute(_we.idt.Lines(i))) {
									_we.GotoLine(i);
									found = true;
									break;
								}
							}
							if (!found) {
								UTILS.MsgBox("Text not found");
							}

						}
					}
					else {
						using (new CWaitCursor(this.ParentForm)) {
							bool found = false;
							// The upward search starts one line above the current line, or at the
							// last line when the current row is below it; from line 0 it starts at
							// -1 and the loop body never runs.
							for (int i = Math.Min(startIndex, _we.idt.Index.Count - 1); i >= 0; i--) {
								if (i % 512 == 0) {
									Status($"Searching {i}/{_we.idt.Index.Count} - Press Esc to cancel");
									if (this._UserCanceled) {
										break;
									}
								}
								if (findTextPlugIn.Execute(_we.idt.Lines(i))) {
									_we.GotoLine(i);
									found = true;
									break;
								}
							}
							if (!found) {
								UTILS.MsgBox("Text not found");
							}
						}
					}
				}
				finally {
					Status("");
				}
			}
		}

		public void ClearSelection()
		{
			_we.Selection.Clear();
			_we.Refresh();
		}


		/// <summary>
		/// Selection lines are 1-based, 1 to Count; when the whole file is already selected,
		/// calling this again clears the selection.
		/// </summary>
		public void SelectAll()
		{
			if (_we.Selection.StartLine == 1 && _we.Selection.EndLine == _we.idt.Index.Count) {
				ClearSelection();
			}
			else {
				_we.Selection.SetLineSelection(1, _we.idt.Index.Count);
				_we.Refresh();
			}
		}

		public void SelectStartLine(int currentIndex)
		{
			if (_we.Selection.EndLine == -1) {
				_we.Selection.EndLine = currentIndex + 1;
			}
			_we.Selection.SetLineSelection(currentIndex + 1, _we.Selection.EndLine);
			_we.Refresh();
		}

		public void SelectEndLine(int currentIndex)
		{
			_we.Selection.SetLineSelection(_we.Selection.StartLine, currentIndex + 1);
			_we.Refresh();
		}

		/// <summary>
		/// Each wheel event moves one line through frmLog_KeyDown, whatever the size of Delta, so
		/// the re-entry guard applies; zero counts as down.
		/// </summary>
		private void frmLog_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta > 0) {
				frmLog_KeyDown(sender, new KeyEventArgs(Keys.Up));
			}
			else {
				frmLog_KeyDown(sender, new KeyEventArgs(Keys.Down));
			}
		}

		private void frmLog_MouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Ctrl-click and Ctrl+Shift-click use the modifier flags tracked by the key handlers, not
		/// the mouse event; a plain click moves the current screen line.
		/// </summary>
		private void frmLog_MouseUp(object sender, MouseEventArgs e)
		{
			if (Loading) {
				return;
			}
			if (e.Button == MouseButtons.Left) {
				Program.AddDebugMessage($"[{e.X},{e.Y}][{e.Button}]  ");
				if (this._CtrlDown) {
					if (this._ShiftDown) {
						SelectEndLine(_we.GetSelectedLineFromMousePosition(e.Y));
					}
					else {
						SelectStartLine(_we.GetSelectedLineFromMousePosition(e.Y));
					}					
				}
				else {
					_we.SetSelectedScreenLine(_we.GetScreenLineFromMousePosition(e.Y));
				}
				_we.ShowUserInfo ();

			}
		}

		private void frmLog_MouseDown(object sender, MouseEventArgs e)
		{
			if (!Loading) {
				Program.AddDebugMessage($"[{e.X},{e.Y}][{e.Button}]  ");
			}
		}

		private void frmLog_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
				MDI.OpenFiles(fileNames);
			}
		}

		/// <summary>
		/// Any drag shows the Copy effect; only file lists are acted on at drop.
		/// </summary>
		private void frmLog_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// The extension loses its dot before lookup, so "app.log" looks up "log"; the cached
		/// instance is the Clone result, not the manager's own object.
		/// </summary>
		private IlvPlugin GetTextLineViewerPlugIn(string fileName)
		{
			if (this._TextLineViewerPlugInInstance == null) {
				string extension = new FileInfo(fileName).Extension;
				this._TextLineViewerPlugInInstance = _Options.PlugInManager.GetPlugInFromTypeAndExtension("LineViewer", extension.Replace(".", ""));
				if (this._TextLineViewerPlugInInstance == null) {
					// If no plug-in has the configured name, the instance stays null.
					this._TextLineViewerPlugInInstance = _Options.PlugInManager.GetPlugIn(_Options.TextLineViewerPlugInName)?.Clone;
				}
				else {
					this._TextLineViewerPlugInInstance = this._TextLineViewerPlugInInstance.Clone;
				}
			}
			return _TextLineViewerPlugInInstance;
		}

		/// <summary>
		/// Enter toggles the viewer; KeyPreview routes the key here before the hidden text box. If
		/// Open fails the instance is dropped so the next Enter resolves it again.
		/// </summary>
		private void frmLog_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r' || this._we == null) {
				return;
			}
			if (this._TextLineViewerPlugInOn) {
				CloseTextLineViewerPlugIn();
				return;
			}
			IlvPlugin textLineViewerPlugIn = GetTextLineViewerPlugIn(this.FileName);
			if (textLineViewerPlugIn == null) {
				UTILS.MsgBoxError("ERR_5006-Cannot instanciate the text line view plug in. Set a default plug in in the options dialog");
				return;
			}
			this._TextLineViewerPlugInOn = true;
			if (textLineViewerPlugIn.Open(this.FileName, this._Options.BackGroundColor, this._Options.DefaultTextColor, FontManager.Font)) {
				textLineViewerPlugIn.Execute(_Options.PreProcessLineToTextLineViewer(_we.CurrentLine), _we.ColorLinesInfo.GetMatchingColor(_we.CurrentLine, _we.FileExtension));
				base.Focus();
				Activate();
				base.Show();
				this.KeyBoardTextBox.Focus();
			}
			else {
				this._TextLineViewerPlugInInstance = null;
			}
		}

		public void CloseTextLineViewerPlugIn()
		{
			if (this._TextLineViewerPlugInOn) {
				this._TextLineViewerPlugInOn = false;
				GetTextLineViewerPlugIn(this.FileName).Close();
			}
		}

		/// <summary>
		/// This is the callback given to the WinEngine constructor. It sends the current line to an
		/// open viewer, and the viewer's Execute result decides whether it stays marked open.
		/// Setting Value raises ValueChanged, and vScrollBar_ValueChanged moves only when the line
		/// is not already shown, so this does not loop.
		/// </summary>
		public void OnShowUserInfo(string m)
		{
			Status(m);
			if (this._TextLineViewerPlugInOn) {
				this._TextLineViewerPlugInOn = GetTextLineViewerPlugIn(this.FileName).Execute(this._Options.PreProcessLineToTextLineViewer(_we.CurrentLine), _we.ColorLinesInfo.GetMatchingColor(_we.CurrentLine, _we.FileExtension));
			}
			if (_we.CurrentIndex >= vScrollBar.Minimum && _we.CurrentIndex <= vScrollBar.Maximum) {
				vScrollBar.Value = _we.CurrentIndex;
			}
		}

		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (!_we.IsLineDisplayed(vScrollBar.Value)) {
				_we.GotoLine(vScrollBar.Value);
			}
		}

		/// <summary>
		/// Skipped while the parent disallows refresh or before the engine exists. Only the active
		/// child passes isActiveWindow, so a background reload does not bring its window forward;
		/// the parent's active window is saved and restored around the check.
		/// </summary>
		private void tmrFileDetectionChange_Tick(object sender, EventArgs e)
		{
			if (MDI.UIAllowRefresh && _we != null) {
				bool monitoring = Monitoring;
				bool reloaded = false;
				try {
					Monitoring = false;
					MDI.SaveActiveWindow();
					switch (_we.idt.FileChanged) {
						case FileChangeDetectedType.Decreased:
						case FileChangeDetectedType.ReCreated:
							ReLoadFile(false, ParentForm.ActiveMdiChild == this);
							reloaded = true;
							break;
						case FileChangeDetectedType.Increased:
							ReLoadFile(true, ParentForm.ActiveMdiChild == this);
							reloaded = true;
							break;
						case FileChangeDetectedType.None:
							break;
					}
				}
				finally {
					Monitoring = monitoring;
					if (reloaded) {
						RefreshMDIUI();
					}
					MDI.RestoreActiveWindow();
				}
			}
		}

		private void frmLog_Activated(object sender, EventArgs e)
		{
			RefreshMDIUI();
		}

		/// <summary>
		/// Only the active child updates the parent's shared toolbar and menus.
		/// </summary>
		private void RefreshMDIUI()
		{
			if (MDI.ActiveMdiChild == this) {
				MDI.ResetUIForfrmLogChild(this);
			}
		}

		private void RefreshStartStopIcon()
		{
			MDI.RefreshStartStopIcon(this);
		}

		/// <summary>
		/// The viewer closes first, then the engine, then the event viewer monitor, which is
		/// stopped and released.
		/// </summary>
		private void frmLog_FormClosing(object sender, FormClosingEventArgs e)
		{
			CloseTextLineViewerPlugIn();
			if (_we != null) {
				_we.Close();
			}
			if (this._EventViewerMonitor != null) {
				this._EventViewerMonitor.Stop();
				this._EventViewerMonitor = null;
			}
			GC.Collect();
		}

		private void tmrBackGroundAction_Tick(object sender, EventArgs e)
		{
			if (_BackGroundAction != null) {
				if (_BackGroundAction != "CloseForm") {
					return;
				}
				Close();
			}
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MDI.copyToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// The cast throws InvalidCastException if the parent is not a frmMDI.
		/// </summary>
		private frmMDI MDI {
			get {
				return (frmMDI)MdiParent;
			}
		}

		private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MDI.clearSelectionToolStripMenuItem_Click(sender, e);
		}

		private void selectStartLineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MDI.selectStartLineToolStripMenuItem_Click(sender, e);
		}

		private void selectEndLineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MDI.selectEndLineToolStripMenuItem_Click(sender, e);
		}

		private void textLineViewerPlugInsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void plugInDummyToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowFileInformation();
		}

		private void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			switch (e.Type) {
				case System.Windows.Forms.ScrollEventType.EndScroll:
					// Monitoring pauses while the thumb is dragged and resumes at EndScroll if the
					// scroll paused it, so a file reload cannot move the view mid-drag.
					this.Monitoring |= this._ScrollPausedMonitoring;
					this._ScrollPausedMonitoring = false;
					break;
				default:
					this._ScrollPausedMonitoring |= this.Monitoring;
					this.Monitoring = false;
					break;
			}
			System.Windows.Forms.Application.DoEvents();
		}

        /// <summary>
        /// A full reload is needed because the encoding reaches only a new WinEngine; ReDraw(true)
        /// then jumps to the end of the file.
        /// </summary>
        private void reloadAsUnicodeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this._Encoding = lvFileStream.ENCODING_UNICODE;
            ReLoadFile(false, true);
            this.ReDraw(true);
        }

        private void windowsCodePage1252ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 1252 is passed as the code-page number.
            this._Encoding = 1252;
            this.ReLoadFile(false, true);
            this.ReDraw(true);
           
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both timers start enabled, at 2000 ms for change detection and 500 ms for background
		/// actions; KeyPreview lets the form's key handlers see keys before the focused text box.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLog));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.KeyBoardTextBox = new System.Windows.Forms.TextBox();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.tmrFileDetectionChange = new System.Windows.Forms.Timer(this.components);
			this.tmrBackGroundAction = new System.Windows.Forms.Timer(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.selectStartLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectEndLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.textLineViewerPlugInsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.plugInDummyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textProcessorPlugInsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.encodingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reloadAsUnicodeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowsCodePage1252ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.ProgressBar});
			this.statusStrip1.Location = new System.Drawing.Point(0, 458);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(777, 28);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(660, 23);
			this.toolStripStatusLabel1.Spring = true;
			this.toolStripStatusLabel1.Text = "[1]";
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// ProgressBar
			// 
			this.ProgressBar.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(100, 22);
			// 
			// KeyBoardTextBox
			// 
			this.KeyBoardTextBox.Location = new System.Drawing.Point(159, 262);
			this.KeyBoardTextBox.Name = "KeyBoardTextBox";
			this.KeyBoardTextBox.ShortcutsEnabled = false;
			this.KeyBoardTextBox.Size = new System.Drawing.Size(72, 20);
			this.KeyBoardTextBox.TabIndex = 2;
			// 
			// vScrollBar
			// 
			this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar.Location = new System.Drawing.Point(757, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(20, 458);
			this.vScrollBar.TabIndex = 3;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			// 
			// tmrFileDetectionChange
			// 
			this.tmrFileDetectionChange.Enabled = true;
			this.tmrFileDetectionChange.Interval = 2000;
			this.tmrFileDetectionChange.Tick += new System.EventHandler(this.tmrFileDetectionChange_Tick);
			// 
			// tmrBackGroundAction
			// 
			this.tmrBackGroundAction.Enabled = true;
			this.tmrBackGroundAction.Interval = 500;
			this.tmrBackGroundAction.Tick += new System.EventHandler(this.tmrBackGroundAction_Tick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.copyToolStripMenuItem,
				this.toolStripMenuItem1,
				this.selectStartLineToolStripMenuItem,
				this.selectEndLineToolStripMenuItem,
				this.clearSelectionToolStripMenuItem,
				this.toolStripMenuItem2,
				this.textLineViewerPlugInsToolStripMenuItem,
				this.textProcessorPlugInsToolStripMenuItem,
				this.toolStripMenuItem3,
				this.encodingToolStripMenuItem,
				this.toolStripMenuItem4,
				this.propertiesToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(271, 242);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(267, 6);
			// 
			// selectStartLineToolStripMenuItem
			// 
			this.selectStartLineToolStripMenuItem.Name = "selectStartLineToolStripMenuItem";
			this.selectStartLineToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.selectStartLineToolStripMenuItem.Text = "Select Start Line";
			this.selectStartLineToolStripMenuItem.Click += new System.EventHandler(this.selectStartLineToolStripMenuItem_Click);
			// 
			// selectEndLineToolStripMenuItem
			// 
			this.selectEndLineToolStripMenuItem.Name = "selectEndLineToolStripMenuItem";
			this.selectEndLineToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.selectEndLineToolStripMenuItem.Text = "Select End Line";
			this.selectEndLineToolStripMenuItem.Click += new System.EventHandler(this.selectEndLineToolStripMenuItem_Click);
			// 
			// clearSelectionToolStripMenuItem
			// 
			this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
			this.clearSelectionToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.clearSelectionToolStripMenuItem.Text = "Clear Selection";
			this.clearSelectionToolStripMenuItem.Click += new System.EventHandler(this.clearSelectionToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(267, 6);
			// 
			// textLineViewerPlugInsToolStripMenuItem
			// 
			this.textLineViewerPlugInsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.plugInDummyToolStripMenuItem});
			this.textLineViewerPlugInsToolStripMenuItem.Name = "textLineViewerPlugInsToolStripMenuItem";
			this.textLineViewerPlugInsToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.textLineViewerPlugInsToolStripMenuItem.Text = "Text Line Viewer PlugIns";
			this.textLineViewerPlugInsToolStripMenuItem.Click += new System.EventHandler(this.textLineViewerPlugInsToolStripMenuItem_Click);
			// 
			// plugInDummyToolStripMenuItem
			// 
			this.plugInDummyToolStripMenuItem.Name = "plugInDummyToolStripMenuItem";
			this.plugInDummyToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
			this.plugInDummyToolStripMenuItem.Text = "PlugInDummy";
			this.plugInDummyToolStripMenuItem.Click += new System.EventHandler(this.plugInDummyToolStripMenuItem_Click);
			// 
			// textProcessorPlugInsToolStripMenuItem
			// 
			this.textProcessorPlugInsToolStripMenuItem.Name = "textProcessorPlugInsToolStripMenuItem";
			this.textProcessorPlugInsToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.textProcessorPlugInsToolStripMenuItem.Text = "Text Processor PlugIns";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(267, 6);
			// 
			// encodingToolStripMenuItem
			// 
			this.encodingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.reloadAsUnicodeToolStripMenuItem1,
				this.windowsCodePage1252ToolStripMenuItem});
			this.encodingToolStripMenuItem.Name = "encodingToolStripMenuItem";
			this.encodingToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.encodingToolStripMenuItem.Text = "Encoding";
			// 
			// reloadAsUnicodeToolStripMenuItem1
			// 
			this.reloadAsUnicodeToolStripMenuItem1.Name = "reloadAsUnicodeToolStripMenuItem1";
			this.reloadAsUnicodeToolStripMenuItem1.Size = new System.Drawing.Size(279, 24);
			this.reloadAsUnicodeToolStripMenuItem1.Text = "Unicode";
			this.reloadAsUnicodeToolStripMenuItem1.Click += new System.EventHandler(this.reloadAsUnicodeToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(267, 6);
			// 
			// propertiesToolStripMenuItem
			// 
			this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
			this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
			this.propertiesToolStripMenuItem.Text = "Properties";
			this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
			// 
			// windowsCodePage1252ToolStripMenuItem
			// 
			this.windowsCodePage1252ToolStripMenuItem.Name = "windowsCodePage1252ToolStripMenuItem";
			this.windowsCodePage1252ToolStripMenuItem.Size = new System.Drawing.Size(279, 24);
			this.windowsCodePage1252ToolStripMenuItem.Text = "Windows Code Page 1252";
			this.windowsCodePage1252ToolStripMenuItem.Click += new System.EventHandler(this.windowsCodePage1252ToolStripMenuItem_Click);
			// 
			// frmLog
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(777, 486);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.KeyBoardTextBox);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmLog";
			this.Text = "frmLog";
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmLog_MouseWheel);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmLog_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLog_Paint);
			this.Activated += new System.EventHandler(this.frmLog_Activated);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmLog_DragDrop);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmLog_MouseDown);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmLog_DragEnter);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmLog_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmLog_KeyUp);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLog_FormClosing);
			this.Resize += new System.EventHandler(this.frmLog_Resize);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmLog_MouseMove);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLog_KeyDown);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Initialization
    }

}
