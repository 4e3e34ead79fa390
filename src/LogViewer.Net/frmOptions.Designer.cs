namespace LogViewer.Net
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabDisplay = new System.Windows.Forms.TabPage();
            this.tabArchive = new System.Windows.Forms.TabPage();
            this.tabPlugIns = new System.Windows.Forms.TabPage();
            this.lblEditor = new System.Windows.Forms.Label();
            this.Editor = new System.Windows.Forms.TextBox();
            this.butEditor = new System.Windows.Forms.Button();
            this.lblPythonEditor = new System.Windows.Forms.Label();
            this.PythonEditor = new System.Windows.Forms.TextBox();
            this.butPythonEditor = new System.Windows.Forms.Button();
            this.lblRefreshEverySeconds = new System.Windows.Forms.Label();
            this.RefreshEverySeconds = new System.Windows.Forms.TextBox();
            this.DisplayFullNameInWindowTitle = new System.Windows.Forms.CheckBox();
            this.lblInsertMark = new System.Windows.Forms.Label();
            this.InsertMark = new System.Windows.Forms.TextBox();
            this.lblFontName = new System.Windows.Forms.Label();
            this.FontName = new System.Windows.Forms.ComboBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.FontSize = new System.Windows.Forms.TextBox();
            this.ShowLineNumber = new System.Windows.Forms.CheckBox();
            this.lblLineNumberFormat = new System.Windows.Forms.Label();
            this.LineNumberFormat = new System.Windows.Forms.TextBox();
            this.lblTabSize = new System.Windows.Forms.Label();
            this.TabSize = new System.Windows.Forms.TextBox();
            this.ConvertTabToSpace = new System.Windows.Forms.CheckBox();
            this.lblCRLFMark = new System.Windows.Forms.Label();
            this.CRLFMark = new System.Windows.Forms.TextBox();
            this.lblArchivePath = new System.Windows.Forms.Label();
            this.ArchivePath = new System.Windows.Forms.TextBox();
            this.butArchivePath = new System.Windows.Forms.Button();
            this.ArchiveAllowClearFile = new System.Windows.Forms.CheckBox();
            this.ArchiveBeforeClear = new System.Windows.Forms.CheckBox();
            this.ArchiveAsZip = new System.Windows.Forms.CheckBox();
            this.SupportIronPythonPlugIn = new System.Windows.Forms.CheckBox();
            this.lblTextLineViewerPlugInName = new System.Windows.Forms.Label();
            this.TextLineViewerPlugInName = new System.Windows.Forms.ComboBox();
            this.lblFindTextPlugInName = new System.Windows.Forms.Label();
            this.FindTextPlugInName = new System.Windows.Forms.ComboBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.tabOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabDisplay.SuspendLayout();
            this.tabArchive.SuspendLayout();
            this.tabPlugIns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabGeneral);
            this.tabOptions.Controls.Add(this.tabDisplay);
            this.tabOptions.Controls.Add(this.tabArchive);
            this.tabOptions.Controls.Add(this.tabPlugIns);
            this.tabOptions.Location = new System.Drawing.Point(12, 12);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(456, 240);
            this.tabOptions.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.lblEditor);
            this.tabGeneral.Controls.Add(this.Editor);
            this.tabGeneral.Controls.Add(this.butEditor);
            this.tabGeneral.Controls.Add(this.lblPythonEditor);
            this.tabGeneral.Controls.Add(this.PythonEditor);
            this.tabGeneral.Controls.Add(this.butPythonEditor);
            this.tabGeneral.Controls.Add(this.lblRefreshEverySeconds);
            this.tabGeneral.Controls.Add(this.RefreshEverySeconds);
            this.tabGeneral.Controls.Add(this.DisplayFullNameInWindowTitle);
            this.tabGeneral.Controls.Add(this.lblInsertMark);
            this.tabGeneral.Controls.Add(this.InsertMark);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(448, 214);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // lblEditor
            // 
            this.lblEditor.AutoSize = true;
            this.lblEditor.Location = new System.Drawing.Point(8, 13);
            this.lblEditor.Name = "lblEditor";
            this.lblEditor.Size = new System.Drawing.Size(110, 13);
            this.lblEditor.TabIndex = 0;
            this.lblEditor.Text = "Editor:";
            // 
            // Editor
            // 
            this.Editor.Location = new System.Drawing.Point(130, 10);
            this.Editor.Name = "Editor";
            this.Editor.Size = new System.Drawing.Size(270, 20);
            this.Editor.TabIndex = 1;
            // 
            // butEditor
            // 
            this.butEditor.Location = new System.Drawing.Point(406, 9);
            this.butEditor.Name = "butEditor";
            this.butEditor.Size = new System.Drawing.Size(30, 22);
            this.butEditor.TabIndex = 2;
            this.butEditor.Text = "...";
            this.butEditor.UseVisualStyleBackColor = true;
            this.butEditor.Click += new System.EventHandler(this.butEditor_Click);
            // 
            // lblPythonEditor
            // 
            this.lblPythonEditor.AutoSize = true;
            this.lblPythonEditor.Location = new System.Drawing.Point(8, 40);
            this.lblPythonEditor.Name = "lblPythonEditor";
            this.lblPythonEditor.Size = new System.Drawing.Size(110, 13);
            this.lblPythonEditor.TabIndex = 3;
            this.lblPythonEditor.Text = "Python editor:";
            // 
            // PythonEditor
            // 
            this.PythonEditor.Location = new System.Drawing.Point(130, 37);
            this.PythonEditor.Name = "PythonEditor";
            this.PythonEditor.Size = new System.Drawing.Size(270, 20);
            this.PythonEditor.TabIndex = 4;
            // 
            // butPythonEditor
            // 
            this.butPythonEditor.Location = new System.Drawing.Point(406, 36);
            this.butPythonEditor.Name = "butPythonEditor";
            this.butPythonEditor.Size = new System.Drawing.Size(30, 22);
            this.butPythonEditor.TabIndex = 5;
            this.butPythonEditor.Text = "...";
            this.butPythonEditor.UseVisualStyleBackColor = true;
            this.butPythonEditor.Click += new System.EventHandler(this.butPythonEditor_Click);
            // 
            // lblRefreshEverySeconds
            // 
            this.lblRefreshEverySeconds.AutoSize = true;
            this.lblRefreshEverySeconds.Location = new System.Drawing.Point(8, 67);
            this.lblRefreshEverySeconds.Name = "lblRefreshEverySeconds";
            this.lblRefreshEverySeconds.Size = new System.Drawing.Size(110, 13);
            this.lblRefreshEverySeconds.TabIndex = 6;
            this.lblRefreshEverySeconds.Text = "Refresh every (secs):";
            // 
            // RefreshEverySeconds
            // 
            this.RefreshEverySeconds.Location = new System.Drawing.Point(130, 64);
            this.RefreshEverySeconds.Name = "RefreshEverySeconds";
            this.RefreshEverySeconds.Size = new System.Drawing.Size(60, 20);
            this.RefreshEverySeconds.TabIndex = 7;
            // 
            // DisplayFullNameInWindowTitle
            // 
            this.DisplayFullNameInWindowTitle.AutoSize = true;
            this.DisplayFullNameInWindowTitle.Location = new System.Drawing.Point(130, 91);
            this.DisplayFullNameInWindowTitle.Name = "DisplayFullNameInWindowTitle";
            this.DisplayFullNameInWindowTitle.Size = new System.Drawing.Size(300, 17);
            this.DisplayFullNameInWindowTitle.TabIndex = 8;
            this.DisplayFullNameInWindowTitle.Text = "Display the full file name in the window title";
            this.DisplayFullNameInWindowTitle.UseVisualStyleBackColor = true;
            // 
            // lblInsertMark
            // 
            this.lblInsertMark.AutoSize = true;
            this.lblInsertMark.Location = new System.Drawing.Point(8, 118);
            this.lblInsertMark.Name = "lblInsertMark";
            this.lblInsertMark.Size = new System.Drawing.Size(110, 13);
            this.lblInsertMark.TabIndex = 9;
            this.lblInsertMark.Text = "Insert mark:";
            // 
            // InsertMark
            // 
            this.InsertMark.Location = new System.Drawing.Point(130, 115);
            this.InsertMark.Multiline = true;
            this.InsertMark.Name = "InsertMark";
            this.InsertMark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InsertMark.Size = new System.Drawing.Size(306, 90);
            this.InsertMark.TabIndex = 10;
            // 
            // tabDisplay
            // 
            this.tabDisplay.Controls.Add(this.lblFontName);
            this.tabDisplay.Controls.Add(this.FontName);
            this.tabDisplay.Controls.Add(this.lblFontSize);
            this.tabDisplay.Controls.Add(this.FontSize);
            this.tabDisplay.Controls.Add(this.ShowLineNumber);
            this.tabDisplay.Controls.Add(this.lblLineNumberFormat);
            this.tabDisplay.Controls.Add(this.LineNumberFormat);
            this.tabDisplay.Controls.Add(this.lblTabSize);
            this.tabDisplay.Controls.Add(this.TabSize);
            this.tabDisplay.Controls.Add(this.ConvertTabToSpace);
            this.tabDisplay.Controls.Add(this.lblCRLFMark);
            this.tabDisplay.Controls.Add(this.CRLFMark);
            this.tabDisplay.Location = new System.Drawing.Point(4, 22);
            this.tabDisplay.Name = "tabDisplay";
            this.tabDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabDisplay.Size = new System.Drawing.Size(448, 214);
            this.tabDisplay.TabIndex = 1;
            this.tabDisplay.Text = "Display";
            this.tabDisplay.UseVisualStyleBackColor = true;
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSize = true;
            this.lblFontName.Location = new System.Drawing.Point(8, 13);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(110, 13);
            this.lblFontName.TabIndex = 0;
            this.lblFontName.Text = "Font:";
            // 
            // FontName
            // 
            this.FontName.FormattingEnabled = true;
            this.FontName.Location = new System.Drawing.Point(130, 10);
            this.FontName.Name = "FontName";
            this.FontName.Size = new System.Drawing.Size(200, 21);
            this.FontName.TabIndex = 1;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(8, 41);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(110, 13);
            this.lblFontSize.TabIndex = 2;
            this.lblFontSize.Text = "Font size:";
            // 
            // FontSize
            // 
            this.FontSize.Location = new System.Drawing.Point(130, 38);
            this.FontSize.Name = "FontSize";
            this.FontSize.Size = new System.Drawing.Size(60, 20);
            this.FontSize.TabIndex = 3;
            // 
            // ShowLineNumber
            // 
            this.ShowLineNumber.AutoSize = true;
            this.ShowLineNumber.Location = new System.Drawing.Point(130, 65);
            this.ShowLineNumber.Name = "ShowLineNumber";
            this.ShowLineNumber.Size = new System.Drawing.Size(300, 17);
            this.ShowLineNumber.TabIndex = 4;
            this.ShowLineNumber.Text = "Show line numbers";
            this.ShowLineNumber.UseVisualStyleBackColor = true;
            // 
            // lblLineNumberFormat
            // 
            this.lblLineNumberFormat.AutoSize = true;
            this.lblLineNumberFormat.Location = new System.Drawing.Point(8, 92);
            this.lblLineNumberFormat.Name = "lblLineNumberFormat";
            this.lblLineNumberFormat.Size = new System.Drawing.Size(110, 13);
            this.lblLineNumberFormat.TabIndex = 5;
            this.lblLineNumberFormat.Text = "Line number format:";
            // 
            // LineNumberFormat
            // 
            this.LineNumberFormat.Location = new System.Drawing.Point(130, 89);
            this.LineNumberFormat.Name = "LineNumberFormat";
            this.LineNumberFormat.Size = new System.Drawing.Size(120, 20);
            this.LineNumberFormat.TabIndex = 6;
            // 
            // lblTabSize
            // 
            this.lblTabSize.AutoSize = true;
            this.lblTabSize.Location = new System.Drawing.Point(8, 119);
            this.lblTabSize.Name = "lblTabSize";
            this.lblTabSize.Size = new System.Drawing.Size(110, 13);
            this.lblTabSize.TabIndex = 7;
            this.lblTabSize.Text = "Tab size:";
            // 
            // TabSize
            // 
            this.TabSize.Location = new System.Drawing.Point(130, 116);
            this.TabSize.Name = "TabSize";
            this.TabSize.Size = new System.Drawing.Size(60, 20);
            this.TabSize.TabIndex = 8;
            // 
            // ConvertTabToSpace
            // 
            this.ConvertTabToSpace.AutoSize = true;
            this.ConvertTabToSpace.Location = new System.Drawing.Point(130, 143);
            this.ConvertTabToSpace.Name = "ConvertTabToSpace";
            this.ConvertTabToSpace.Size = new System.Drawing.Size(300, 17);
            this.ConvertTabToSpace.TabIndex = 9;
            this.ConvertTabToSpace.Text = "Convert tabs to spaces";
            this.ConvertTabToSpace.UseVisualStyleBackColor = true;
            // 
            // lblCRLFMark
            // 
            this.lblCRLFMark.AutoSize = true;
            this.lblCRLFMark.Location = new System.Drawing.Point(8, 170);
            this.lblCRLFMark.Name = "lblCRLFMark";
            this.lblCRLFMark.Size = new System.Drawing.Size(110, 13);
            this.lblCRLFMark.TabIndex = 10;
            this.lblCRLFMark.Text = "CR/LF mark:";
            // 
            // CRLFMark
            // 
            this.CRLFMark.Location = new System.Drawing.Point(130, 167);
            this.CRLFMark.Name = "CRLFMark";
            this.CRLFMark.Size = new System.Drawing.Size(120, 20);
            this.CRLFMark.TabIndex = 11;
            // 
            // tabArchive
            // 
            this.tabArchive.Controls.Add(this.lblArchivePath);
            this.tabArchive.Controls.Add(this.ArchivePath);
            this.tabArchive.Controls.Add(this.butArchivePath);
            this.tabArchive.Controls.Add(this.ArchiveAllowClearFile);
            this.tabArchive.Controls.Add(this.ArchiveBeforeClear);
            this.tabArchive.Controls.Add(this.ArchiveAsZip);
            this.tabArchive.Location = new System.Drawing.Point(4, 22);
            this.tabArchive.Name = "tabArchive";
            this.tabArchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabArchive.Size = new System.Drawing.Size(448, 214);
            this.tabArchive.TabIndex = 2;
            this.tabArchive.Text = "Archive";
            this.tabArchive.UseVisualStyleBackColor = true;
            // 
            // lblArchivePath
            // 
            this.lblArchivePath.AutoSize = true;
            this.lblArchivePath.Location = new System.Drawing.Point(8, 13);
            this.lblArchivePath.Name = "lblArchivePath";
            this.lblArchivePath.Size = new System.Drawing.Size(110, 13);
            this.lblArchivePath.TabIndex = 0;
            this.lblArchivePath.Text = "Archive folder:";
            // 
            // ArchivePath
            // 
            this.ArchivePath.Location = new System.Drawing.Point(130, 10);
            this.ArchivePath.Name = "ArchivePath";
            this.ArchivePath.Size = new System.Drawing.Size(270, 20);
            this.ArchivePath.TabIndex = 1;
            // 
            // butArchivePath
            // 
            this.butArchivePath.Location = new System.Drawing.Point(406, 9);
            this.butArchivePath.Name = "butArchivePath";
            this.butArchivePath.Size = new System.Drawing.Size(30, 22);
            this.butArchivePath.TabIndex = 2;
            this.butArchivePath.Text = "...";
            this.butArchivePath.UseVisualStyleBackColor = true;
            this.butArchivePath.Click += new System.EventHandler(this.butArchivePath_Click);
            // 
            // ArchiveAllowClearFile
            // 
            this.ArchiveAllowClearFile.AutoSize = true;
            this.ArchiveAllowClearFile.Location = new System.Drawing.Point(130, 37);
            this.ArchiveAllowClearFile.Name = "ArchiveAllowClearFile";
            this.ArchiveAllowClearFile.Size = new System.Drawing.Size(300, 17);
            this.ArchiveAllowClearFile.TabIndex = 3;
            this.ArchiveAllowClearFile.Text = "Allow clearing the file";
            this.ArchiveAllowClearFile.UseVisualStyleBackColor = true;
            // 
            // ArchiveBeforeClear
            // 
            this.ArchiveBeforeClear.AutoSize = true;
            this.ArchiveBeforeClear.Location = new System.Drawing.Point(130, 60);
            this.ArchiveBeforeClear.Name = "ArchiveBeforeClear";
            this.ArchiveBeforeClear.Size = new System.Drawing.Size(300, 17);
            this.ArchiveBeforeClear.TabIndex = 4;
            this.ArchiveBeforeClear.Text = "Archive the file before clearing it";
            this.ArchiveBeforeClear.UseVisualStyleBackColor = true;
            // 
            // ArchiveAsZip
            // 
            this.ArchiveAsZip.AutoSize = true;
            this.ArchiveAsZip.Location = new System.Drawing.Point(130, 83);
            this.ArchiveAsZip.Name = "ArchiveAsZip";
            this.ArchiveAsZip.Size = new System.Drawing.Size(300, 17);
            this.ArchiveAsZip.TabIndex = 5;
            this.ArchiveAsZip.Text = "Archive as a zip file";
            this.ArchiveAsZip.UseVisualStyleBackColor = true;
            // 
            // tabPlugIns
            // 
            this.tabPlugIns.Controls.Add(this.SupportIronPythonPlugIn);
            this.tabPlugIns.Controls.Add(this.lblTextLineViewerPlugInName);
            this.tabPlugIns.Controls.Add(this.TextLineViewerPlugInName);
            this.tabPlugIns.Controls.Add(this.lblFindTextPlugInName);
            this.tabPlugIns.Controls.Add(this.FindTextPlugInName);
            this.tabPlugIns.Location = new System.Drawing.Point(4, 22);
            this.tabPlugIns.Name = "tabPlugIns";
            this.tabPlugIns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlugIns.Size = new System.Drawing.Size(448, 214);
            this.tabPlugIns.TabIndex = 3;
            this.tabPlugIns.Text = "Plug-ins";
            this.tabPlugIns.UseVisualStyleBackColor = true;
            // 
            // SupportIronPythonPlugIn
            // 
            this.SupportIronPythonPlugIn.AutoSize = true;
            this.SupportIronPythonPlugIn.Location = new System.Drawing.Point(130, 10);
            this.SupportIronPythonPlugIn.Name = "SupportIronPythonPlugIn";
            this.SupportIronPythonPlugIn.Size = new System.Drawing.Size(300, 17);
            this.SupportIronPythonPlugIn.TabIndex = 0;
            this.SupportIronPythonPlugIn.Text = "Support IronPython plug-ins";
            this.SupportIronPythonPlugIn.UseVisualStyleBackColor = true;
            // 
            // lblTextLineViewerPlugInName
            // 
            this.lblTextLineViewerPlugInName.AutoSize = true;
            this.lblTextLineViewerPlugInName.Location = new System.Drawing.Point(8, 38);
            this.lblTextLineViewerPlugInName.Name = "lblTextLineViewerPlugInName";
            this.lblTextLineViewerPlugInName.Size = new System.Drawing.Size(110, 13);
            this.lblTextLineViewerPlugInName.TabIndex = 1;
            this.lblTextLineViewerPlugInName.Text = "Line viewer:";
            // 
            // TextLineViewerPlugInName
            // 
            this.TextLineViewerPlugInName.DisplayMember = "Name";
            this.TextLineViewerPlugInName.FormattingEnabled = true;
            this.TextLineViewerPlugInName.Location = new System.Drawing.Point(130, 35);
            this.TextLineViewerPlugInName.Name = "TextLineViewerPlugInName";
            this.TextLineViewerPlugInName.Size = new System.Drawing.Size(306, 21);
            this.TextLineViewerPlugInName.TabIndex = 2;
            // 
            // lblFindTextPlugInName
            // 
            this.lblFindTextPlugInName.AutoSize = true;
            this.lblFindTextPlugInName.Location = new System.Drawing.Point(8, 66);
            this.lblFindTextPlugInName.Name = "lblFindTextPlugInName";
            this.lblFindTextPlugInName.Size = new System.Drawing.Size(110, 13);
            this.lblFindTextPlugInName.TabIndex = 3;
            this.lblFindTextPlugInName.Text = "Find text:";
            // 
            // FindTextPlugInName
            // 
            this.FindTextPlugInName.DisplayMember = "Name";
            this.FindTextPlugInName.FormattingEnabled = true;
            this.FindTextPlugInName.Location = new System.Drawing.Point(130, 63);
            this.FindTextPlugInName.Name = "FindTextPlugInName";
            this.FindTextPlugInName.Size = new System.Drawing.Size(306, 21);
            this.FindTextPlugInName.TabIndex = 4;
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(312, 260);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 28);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(393, 260);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 28);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabDisplay.ResumeLayout(false);
            this.tabDisplay.PerformLayout();
            this.tabArchive.ResumeLayout(false);
            this.tabArchive.PerformLayout();
            this.tabPlugIns.ResumeLayout(false);
            this.tabPlugIns.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabDisplay;
        private System.Windows.Forms.TabPage tabArchive;
        private System.Windows.Forms.TabPage tabPlugIns;
        private System.Windows.Forms.Label lblEditor;
        private System.Windows.Forms.TextBox Editor;
        private System.Windows.Forms.Button butEditor;
        private System.Windows.Forms.Label lblPythonEditor;
        private System.Windows.Forms.TextBox PythonEditor;
        private System.Windows.Forms.Button butPythonEditor;
        private System.Windows.Forms.Label lblRefreshEverySeconds;
        private System.Windows.Forms.TextBox RefreshEverySeconds;
        private System.Windows.Forms.CheckBox DisplayFullNameInWindowTitle;
        private System.Windows.Forms.Label lblInsertMark;
        private System.Windows.Forms.TextBox InsertMark;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.ComboBox FontName;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.TextBox FontSize;
        private System.Windows.Forms.CheckBox ShowLineNumber;
        private System.Windows.Forms.Label lblLineNumberFormat;
        private System.Windows.Forms.TextBox LineNumberFormat;
        private System.Windows.Forms.Label lblTabSize;
        private System.Windows.Forms.TextBox TabSize;
        private System.Windows.Forms.CheckBox ConvertTabToSpace;
        private System.Windows.Forms.Label lblCRLFMark;
        private System.Windows.Forms.TextBox CRLFMark;
        private System.Windows.Forms.Label lblArchivePath;
        private System.Windows.Forms.TextBox ArchivePath;
        private System.Windows.Forms.Button butArchivePath;
        private System.Windows.Forms.CheckBox ArchiveAllowClearFile;
        private System.Windows.Forms.CheckBox ArchiveBeforeClear;
        private System.Windows.Forms.CheckBox ArchiveAsZip;
        private System.Windows.Forms.CheckBox SupportIronPythonPlugIn;
        private System.Windows.Forms.Label lblTextLineViewerPlugInName;
        private System.Windows.Forms.ComboBox TextLineViewerPlugInName;
        private System.Windows.Forms.Label lblFindTextPlugInName;
        private System.Windows.Forms.ComboBox FindTextPlugInName;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
