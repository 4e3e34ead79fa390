/*
 * Runs the application's main window, which holds the log windows as MDI children and routes its
 * menus, tool bar and filter box to the active one. On load it reads the options, sets up fonts
 * and plug-ins and fills the recent files menu. Once shown, it opens the files named on the
 * command line. On closing, it closes each child before saving the options. Every way of opening a
 * log goes through OpenLog, and log windows call the public members back to refresh the shared
 * tool bar, with _UpdatingUI stopping those refreshes from counting as new filter choices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LogViewer.Net.Properties;
using LogViewer.Net.Utils;

namespace LogViewer.Net
{
    /// <summary>
    /// The main window: every log window (frmLog) is one of its MDI children, and its menus and tool bar act on the
    /// active one.
    /// </summary>
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Null until frmMDI_Load assigns the shared instance, so every member that reads it
        /// depends on Load having run first.
        /// </summary>
        private COptions _Options;
        private CommandLine _CommandLine;
        /// <summary>
        /// Changed only through the Loading property; while it is true, UIAllowRefresh reports
        /// false.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// Set while the window fills the filter box itself, so that its change does not apply a filter.
        /// </summary>
        private bool _UpdatingUI;
        /// <summary>
        /// Held between SaveActiveWindow and RestoreActiveWindow; RestoreActiveWindow clears it
        /// whether or not it reactivates the form.
        /// </summary>
        private Form _SavedActiveWindow;
        /// <summary>
        /// The commands that act on a log window, disabled while none is open.
        /// </summary>
        private ToolStripItem[] _LogCommands;

        public frmMDI(CommandLine commandLine)
        {
            _CommandLine = commandLine;
            InitializeComponent();
            // Built after InitializeComponent because that call creates these items; before it,
            // CboFilters and the other fields would still be null.
            _LogCommands = new ToolStripItem[] {
                closeToolStripMenuItem, editToolStripMenuItem, logToolStripMenuItem, toolsToolStripMenuItem,
                clearFilterToolStripMenuItem, editFiltersToolStripMenuItem, editColorsToolStripMenuItem,
                bookmarkModeToolStripMenuItem, startStopToolStripMenuItem,
                toolStripButtonCopy, toolStripButtonFind, CboFilters, toolStripButtonBookmarks, toolStripButtonClearFilter,
                toolStripButtonEditFilters, toolStripButtonStartStop, toolStripButtonProperties };
            // Files dropped on the main window land on its MDI client area.
            foreach (Control c in Controls)
            {
                if (c is MdiClient)
                {
                    c.AllowDrop = true;
                    c.DragEnter += frmMDI_DragEnter;
                    c.DragDrop += frmMDI_DragDrop;
                }
            }
        }

        #region Start and end

        private void frmMDI_Load(object sender, EventArgs e)
        {
            // The splash stays open while plug-ins load, and its message label is handed to the
            // plug-in manager, so it is closed only after LoadToolsPlugInMenu.
            frmSplash splash = new frmSplash();
            splash.Open(false);
            splash.DisplayMessage("Loading options");
            _Options = COptions.OptionsInstance;
            // The options are read before anything else uses them; FontManager and the plug-in
            // manager both receive this same instance.
            _Options.Read();
            _Options.ReadFormInfo(this);
            FontManager.SetOptions(_Options);
            _Options.PlugInManager = new lvPluginsManager(_Options, splash.lblUserMessage);
            // Each plug-in item added to the Tools menu clicks through ToolPlugIn_Click.
            _Options.PlugInManager.LoadToolsPlugInMenu(toolsToolStripMenuItem, ToolPlugIn_Click);
            PopulateRecentFiles();
            splash.Close();
            // No log is open yet, so this disables every log command until the Shown handler opens
            // the command line files.
            EnableLogCommands();
        }

        private void frmMDI_Shown(object sender, EventArgs e)
        {
            // Opening here rather than in Load means the options and recent list already exist and
            // the parent is already visible.
            OpenFiles(_CommandLine.Files);
        }

        private void frmMDI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The log windows close first, so that event log monitors stop before the program ends.
            foreach (Form f in MdiChildren)
            {
                // MdiChildren returns a new array, so closing children inside the loop does not
                // disturb the iteration.
                f.Close();
            }
            // Saved after the children closed, so any option changes made while they closed are
            // kept.
            _Options.SaveFormInfo(this);
            _Options.Save();
        }

        #endregion

        #region Members the log windows call

        public bool Loading
        {
            get { return _Loading; }
            set { _Loading = value; }
        }

        /// <summary>
        /// A log window may reload its file only while no other one is loading.
        /// </summary>
        public bool UIAllowRefresh
        {
            get { return !_Loading; }
        }

        public ToolStripComboBox CboFilters
        {
            get { return toolStripComboBoxFilters; }
        }

        public void SaveActiveWindow()
        {
            _SavedActiveWindow = ActiveMdiChild;
        }

        /// <summary>
        /// Gives the focus back to the window that had it before a background reload showed another one.
        /// </summary>
        public void RestoreActiveWindow()
        {
            if (_SavedActiveWindow != null && !_SavedActiveWindow.IsDisposed && _SavedActiveWindow != ActiveMdiChild)
            {
                _SavedActiveWindow.Activate();
            }
            _SavedActiveWindow = null;
        }

        public void OpenFiles(string[] fileNames)
        {
            // An empty array opens nothing; each file gets a 30 second time-out, no credentials
            // and no event log monitor.
            foreach (string fileName in fileNames)
            {
                OpenLog(fileName, null, null, 30, null);
            }
        }

        private void OpenLog(string fileName, string userName, string passWord, int timeOut, EventViewerMonitor eventViewerMonitor)
        {
            // Keying by the lower-cased name makes C:\A.log and c:\a.log one entry, while the
            // value keeps the spelling used last; the recent menu is then rebuilt at once.
            _Options.LastFiles[fileName.ToLower()] = fileName;
            PopulateRecentFiles();
            // No reference is kept here; LogWindows finds log windows by scanning MdiChildren.
            frmLog f = new frmLog(this, _Options, fileName, userName, passWord, timeOut, eventViewerMonitor);
            // The re-enable is posted with BeginInvoke, so it runs after the closing event has
            // finished rather than inside it; LogWindows also skips disposed forms.
            f.FormClosed += delegate { BeginInvoke(new MethodInvoker(EnableLogCommands)); };
            EnableLogCommands();
        }

        public void RedrawAllChildren(bool check_IfNeededToRecomputeMaxCol)
        {
            foreach (frmLog f in LogWindows)
            {
                // When asked, each window recomputes its row and column extents through we before
                // it redraws.
                if (check_IfNeededToRecomputeMaxCol)
                {
                    f.we.ComputeMaxRowMaxCol();
                }
                f.ReDraw(false);
            }
        }

        /// <summary>
        /// After the options or the colours changed: every log window takes them, and reloads its file when asked.
        /// </summary>
        public void ResetUIAndReDrawAll(bool reloadIndex)
        {
            // While set, filter box changes caused by the windows' refresh do not reapply a
            // filter; the finally clears it even if a window throws.
            _UpdatingUI = true;
            try
            {
                foreach (frmLog f in LogWindows)
                {
                    if (reloadIndex)
                    {
                        // Reapplying the current filter with its own bookmark mode makes the
                        // window rebuild its lines; with no filter, null is passed and bookmark
                        // mode is false.
                        f.SetFilters(f.SelectedFilter, f.SelectedFilter != null && f.SelectedFilter.FilterType == lvFilterType.Bookmark);
                    }
                    f.ResetUIAndReDraw();
                }
            }
            finally
            {
                _UpdatingUI = false;
            }
            // Runs after the flag is cleared and resyncs the tool bar with the active window
            // through ResetUIForfrmLogChild.
            EnableLogCommands();
        }

        /// <summary>
        /// The new modifier hides Control.ResetFont, so a call through a Control or Form reference
        /// reaches the base method, not this one.
        /// </summary>
        public new void ResetFont()
        {
            FontManager.Reset();
            ResetUIAndReDrawAll(false);
        }

        /// <summary>
        /// The filter box, the bookmark mode and the monitoring button show the state of that log window.
        /// </summary>
        public void ResetUIForfrmLogChild(frmLog f)
        {
            _UpdatingUI = true;
            try
            {
                // Refilling the combo box can raise SelectedIndexChanged; the flag set above stops
                // that from calling SetFilters again.
                _Options.Filters.Populate(CboFilters, f.SelectedFilter);
                bool bookmarkMode = f.SelectedFilter != null && f.SelectedFilter.FilterType == lvFilterType.Bookmark;
                toolStripButtonBookmarks.Checked = bookmarkMode;
                bookmarkModeToolStripMenuItem.Checked = bookmarkMode;
                // Clearing a filter is offered only while the window has one.
                clearFilterToolStripMenuItem.Enabled = f.SelectedFilter != null;
                toolStripButtonClearFilter.Enabled = f.SelectedFilter != null;
                RefreshStartStopIcon(f);
            }
            finally
            {
                _UpdatingUI = false;
            }
        }

        public void RefreshStartStopIcon(frmLog f)
        {
            // The same Monitoring value drives the image and both captions; the menu caption
            // carries an & access key.
            toolStripButtonStartStop.Image = f.Monitoring ? Resources.Stop : Resources.Run;
            toolStripButtonStartStop.Text = f.Monitoring ? "Stop Monitoring" : "Start Monitoring";
            startStopToolStripMenuItem.Text = f.Monitoring ? "&Stop Monitoring" : "&Start Monitoring";
        }

        #endregion

        private frmLog ActiveLog
        {
            // Null when no child is active or the active child is not a frmLog. Most handlers
            // below use it without a null check and rely on their commands being disabled while no
            // log window is open.
            get { return ActiveMdiChild as frmLog; }
        }

        private List<frmLog> LogWindows
        {
            get
            {
                // A fresh list on each call, so callers can close windows while iterating it;
                // disposed forms are left out.
                List<frmLog> logs = new List<frmLog>();
                foreach (Form f in MdiChildren)
                {
                    if (f is frmLog && !f.IsDisposed)
                    {
                        logs.Add((frmLog)f);
                    }
                }
                return logs;
            }
        }

        private void EnableLogCommands()
        {
            // The commands are enabled all together or disabled all together, depending on whether
            // any log window exists.
            bool hasLog = LogWindows.Count > 0;
            foreach (ToolStripItem item in _LogCommands)
            {
                item.Enabled = hasLog;
            }
            if (ActiveLog != null && !ActiveLog.IsDisposed)
            {
                ResetUIForfrmLogChild(ActiveLog);
            }
        }

        /// <summary>
        /// Runs whenever the active child changes, including when the last one goes, so the tool
        /// bar always shows the active window's state.
        /// </summary>
        private void frmMDI_MdiChildActivate(object sender, EventArgs e)
        {
            EnableLogCommands();
        }

        #region File menu

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Multiselect = true;
                d.Filter = "Log files (*.log;*.txt)|*.log;*.txt|All files (*.*)|*.*";
                // FilterIndex counts from 1, so 2 preselects "All files (*.*)" rather than the log
                // and text filter.
                d.FilterIndex = 2;
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFiles(d.FileNames);
                }
            }
        }

        private void openURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = "http://", userName = null, passWord = null;
            int timeOut = 30;
            if (new frmOpenURL().Open(ref url, ref userName, ref passWord, ref timeOut))
            {
                OpenLog(url, userName, passWord, timeOut, null);
            }
        }

        private void PopulateRecentFiles()
        {
            recentFilesToolStripMenuItem.DropDownItems.Clear();
            // Cleared first so repeated calls leave no duplicates; items appear in the order
            // LastFiles.Values yields them.
            foreach (string fileName in _Options.LastFiles.Values)
            {
                ToolStripItem item = recentFilesToolStripMenuItem.DropDownItems.Add(fileName);
                // Each lambda captures its own fileName; clicking goes through OpenLog, which
                // rewrites the entry and rebuilds this menu.
                item.Click += delegate { OpenFiles(new string[] { fileName }); };
            }
        }

        private void monitorEventLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string source = "", eventLogName = "Application";
            // The default output file is EventLog.log in the folder named by the TEMP environment
            // variable.
            string fileName = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "EventLog.log");
            List<EventLogEntryType> eventTypes = new List<EventLogEntryType>();
            // The dialog fills eventTypes in place and returns the other choices by ref.
            if (new frmEventViewerMonitor().OpenDialog(ref source, ref fileName, eventTypes, ref eventLogName))
            {
                EventViewerMonitor monitor;
                // If creating or starting the monitor throws, the error is shown and no log window
                // is opened.
                try
                {
                    monitor = new EventViewerMonitor(eventLogName, source, eventTypes, fileName, EventViewerMonitorAction.LOG_TO_FILE, _Options.CRLFMark);
                    monitor.Start();
                }
                catch (Exception ex)
                {
                    UTILS.MsgBoxError(string.Format("Cannot monitor the event log '{0}': {1}", eventLogName, ex.Message));
                    return;
                }
                // When the monitor has not yet created the file, UTILS.LogFile is called on it
                // before the window opens it.
                if (!File.Exists(fileName))
                {
                    UTILS.LogFile(fileName, null, true);
                }
                // A time-out of 0 and the monitor go to the log window; this form keeps no
                // reference to the monitor.
                OpenLog(fileName, null, null, 0, monitor);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMDI_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag is accepted with Copy; DragDrop then ignores anything that is not a file
            // list.
            e.Effect = DragDropEffects.Copy;
        }

        private void frmMDI_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                OpenFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            }
        }

        #endregion

        #region Edit menu

        public void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.CopySelectionToClipBoard();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.SelectAll();
        }

        public void selectStartLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both line selections start from the window's current line in we.CurrentIndex.
            ActiveLog.SelectStartLine(ActiveLog.we.CurrentIndex);
        }

        public void selectEndLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.SelectEndLine(ActiveLog.we.CurrentIndex);
        }

        public void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.ClearSelection();
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.Find(FIND_DIRECTION.ASK_USER);
        }

        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.Find(FIND_DIRECTION.NEXT);
        }

        private void findPreviousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.Find(FIND_DIRECTION.PREVIOUS);
        }

        private void goToLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.GotoLine();
        }

        private void insertMarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.InsertMark();
        }

        #endregion

        #region View menu and filter box

        private void CboFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items that are not lvFilter give null and are ignored; the bookmark button's state
            // is passed with the chosen filter.
            lvFilter f = CboFilters.SelectedItem as lvFilter;
            if (!_UpdatingUI && f != null && ActiveLog != null)
            {
                ActiveLog.SetFilters(f, toolStripButtonBookmarks.Checked);
            }
        }

        private void bookmarkMode_Click(object sender, EventArgs e)
        {
            // The button and menu checks are toggled together. With no filter selected, only the
            // checks change, and the mode applies when a filter is next picked in the box.
            bool bookmarkMode = !toolStripButtonBookmarks.Checked;
            toolStripButtonBookmarks.Checked = bookmarkMode;
            bookmarkModeToolStripMenuItem.Checked = bookmarkMode;
            if (ActiveLog.SelectedFilter != null)
            {
                ActiveLog.SetFilters(ActiveLog.SelectedFilter, bookmarkMode);
            }
        }

        private void clearFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.ClearFilters();
        }

        private void editFiltersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.EditFilters();
        }

        private void editColorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.EditColors();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With a log active, that window edits the options; otherwise the dialog opens here,
            // and on OK ResetFont redraws whatever log windows exist.
            if (ActiveLog != null)
            {
                ActiveLog.EditOptions();
            }
            else if (new frmOptions().Open(_Options))
            {
                ResetFont();
            }
        }

        private void startStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The button and menu item are passed in so the window can update their image and
            // captions itself.
            ActiveLog.StartStopMonitoring(toolStripButtonStartStop, startStopToolStripMenuItem);
        }

        #endregion

        #region Log menu

        private void archiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLog log = ActiveLog;
            // A null name means nothing was archived, so no status message is shown.
            string archivedFileName = log.ArchiveFile();
            if (archivedFileName != null)
            {
                log.Status(string.Format("File '{0}' has been archived as '{1}'", Path.GetFileName(log.FileName), archivedFileName));
            }
        }

        private void clearFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.ClearFile();
        }

        private void editWithEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.EditWithEditor();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveLog.ShowFileInformation();
        }

        #endregion

        /// <summary>
        /// A text processor plug-in from the Tools menu, or from a log window's menu, runs on the active log window.
        /// </summary>
        public void ToolPlugIn_Click(object sender, EventArgs e)
        {
            // The plug-in is read from the clicked item's Tag, so the same handler serves the
            // Tools menu and the log windows' menus.
            ActiveLog.ExecuteOnSelectionPlugIn((IlvPlugin)((ToolStripItem)sender).Tag);
        }

        #region Window and Help menus

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges all MDI children, whether or not they are log windows.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmAbout().ShowDialog(this);
        }

        private void webSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Help menu items hand their work straight to the options object.
            _Options.OpenWebSite();
        }

        private void sendCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Options.EmailComment();
        }

        private void checkForNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Options.CheckForNewVersion();
        }

        #endregion
    }
}
