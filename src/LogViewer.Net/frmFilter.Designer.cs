namespace LogViewer.Net
{
    partial class frmFilter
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
            this.lstFilters = new System.Windows.Forms.ListBox();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblExpression = new System.Windows.Forms.Label();
            this.txtExpression = new System.Windows.Forms.TextBox();
            this.lblMatchType = new System.Windows.Forms.Label();
            this.cboMatchType = new System.Windows.Forms.ComboBox();
            this.lblPlugInFileName = new System.Windows.Forms.Label();
            this.txtPlugInFileName = new System.Windows.Forms.TextBox();
            this.butPlugInFileName = new System.Windows.Forms.Button();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.chkExclude = new System.Windows.Forms.CheckBox();
            this.butNew = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFilters
            // 
            this.lstFilters.FormattingEnabled = true;
            this.lstFilters.IntegralHeight = false;
            this.lstFilters.Location = new System.Drawing.Point(12, 12);
            this.lstFilters.Name = "lstFilters";
            this.lstFilters.Size = new System.Drawing.Size(180, 282);
            this.lstFilters.TabIndex = 0;
            this.lstFilters.SelectedIndexChanged += new System.EventHandler(this.lstFilters_SelectedIndexChanged);
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.lblName);
            this.grpFilter.Controls.Add(this.txtName);
            this.grpFilter.Controls.Add(this.lblExpression);
            this.grpFilter.Controls.Add(this.txtExpression);
            this.grpFilter.Controls.Add(this.lblMatchType);
            this.grpFilter.Controls.Add(this.cboMatchType);
            this.grpFilter.Controls.Add(this.lblPlugInFileName);
            this.grpFilter.Controls.Add(this.txtPlugInFileName);
            this.grpFilter.Controls.Add(this.butPlugInFileName);
            this.grpFilter.Controls.Add(this.chkIgnoreCase);
            this.grpFilter.Controls.Add(this.chkExclude);
            this.grpFilter.Location = new System.Drawing.Point(204, 12);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(344, 190);
            this.grpFilter.TabIndex = 1;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(242, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Location = new System.Drawing.Point(6, 48);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Size = new System.Drawing.Size(61, 13);
            this.lblExpression.TabIndex = 2;
            this.lblExpression.Text = "Expression:";
            // 
            // txtExpression
            // 
            this.txtExpression.Location = new System.Drawing.Point(90, 45);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new System.Drawing.Size(242, 20);
            this.txtExpression.TabIndex = 3;
            // 
            // lblMatchType
            // 
            this.lblMatchType.AutoSize = true;
            this.lblMatchType.Location = new System.Drawing.Point(6, 74);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(63, 13);
            this.lblMatchType.TabIndex = 4;
            this.lblMatchType.Text = "Match type:";
            // 
            // cboMatchType
            // 
            this.cboMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMatchType.FormattingEnabled = true;
            this.cboMatchType.Location = new System.Drawing.Point(90, 71);
            this.cboMatchType.Name = "cboMatchType";
            this.cboMatchType.Size = new System.Drawing.Size(242, 21);
            this.cboMatchType.TabIndex = 5;
            // 
            // lblPlugInFileName
            // 
            this.lblPlugInFileName.AutoSize = true;
            this.lblPlugInFileName.Location = new System.Drawing.Point(6, 101);
            this.lblPlugInFileName.Name = "lblPlugInFileName";
            this.lblPlugInFileName.Size = new System.Drawing.Size(63, 13);
            this.lblPlugInFileName.TabIndex = 6;
            this.lblPlugInFileName.Text = "Plug-in file:";
            // 
            // txtPlugInFileName
            // 
            this.txtPlugInFileName.Location = new System.Drawing.Point(90, 98);
            this.txtPlugInFileName.Name = "txtPlugInFileName";
            this.txtPlugInFileName.Size = new System.Drawing.Size(206, 20);
            this.txtPlugInFileName.TabIndex = 7;
            // 
            // butPlugInFileName
            // 
            this.butPlugInFileName.Location = new System.Drawing.Point(302, 96);
            this.butPlugInFileName.Name = "butPlugInFileName";
            this.butPlugInFileName.Size = new System.Drawing.Size(30, 23);
            this.butPlugInFileName.TabIndex = 8;
            this.butPlugInFileName.Text = "...";
            this.butPlugInFileName.UseVisualStyleBackColor = true;
            this.butPlugInFileName.Click += new System.EventHandler(this.butPlugInFileName_Click);
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Location = new System.Drawing.Point(90, 128);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(83, 17);
            this.chkIgnoreCase.TabIndex = 9;
            this.chkIgnoreCase.Text = "Ignore case";
            this.chkIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // chkExclude
            // 
            this.chkExclude.AutoSize = true;
            this.chkExclude.Location = new System.Drawing.Point(90, 151);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(64, 17);
            this.chkExclude.TabIndex = 10;
            this.chkExclude.Text = "Exclude";
            this.chkExclude.UseVisualStyleBackColor = true;
            // 
            // butNew
            // 
            this.butNew.Location = new System.Drawing.Point(204, 212);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(106, 35);
            this.butNew.TabIndex = 2;
            this.butNew.Text = "New";
            this.butNew.UseVisualStyleBackColor = true;
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(323, 212);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(106, 35);
            this.butSave.TabIndex = 3;
            this.butSave.Text = "Save";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butDelete
            // 
            this.butDelete.Location = new System.Drawing.Point(442, 212);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(106, 35);
            this.butDelete.TabIndex = 4;
            this.butDelete.Text = "Delete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(330, 259);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(106, 35);
            this.butOK.TabIndex = 5;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(442, 259);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(106, 35);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // frmFilter
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(560, 306);
            this.Controls.Add(this.lstFilters);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.butNew);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filters";
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.ListBox lstFilters;
        private System.Windows.Forms.GroupBox grpFilter;
        private System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblExpression;
        internal System.Windows.Forms.TextBox txtExpression;
        private System.Windows.Forms.Label lblMatchType;
        internal System.Windows.Forms.ComboBox cboMatchType;
        private System.Windows.Forms.Label lblPlugInFileName;
        internal System.Windows.Forms.TextBox txtPlugInFileName;
        private System.Windows.Forms.Button butPlugInFileName;
        internal System.Windows.Forms.CheckBox chkIgnoreCase;
        internal System.Windows.Forms.CheckBox chkExclude;
        private System.Windows.Forms.Button butNew;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
