namespace LogViewer.Net
{
    partial class frmColorsEdit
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
            this.lstRules = new System.Windows.Forms.ListBox();
            this.grpRule = new System.Windows.Forms.GroupBox();
            this.lblMatchString = new System.Windows.Forms.Label();
            this.txtMatchString = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.butColor = new System.Windows.Forms.Button();
            this.lblExtensions = new System.Windows.Forms.Label();
            this.txtExtensions = new System.Windows.Forms.TextBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.chkRegularExpression = new System.Windows.Forms.CheckBox();
            this.chkSystemColor = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.butAdd = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butUp = new System.Windows.Forms.Button();
            this.butDown = new System.Windows.Forms.Button();
            this.butImport = new System.Windows.Forms.Button();
            this.butExport = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grpRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstRules
            // 
            this.lstRules.FormattingEnabled = true;
            this.lstRules.IntegralHeight = false;
            this.lstRules.Location = new System.Drawing.Point(12, 12);
            this.lstRules.Name = "lstRules";
            this.lstRules.Size = new System.Drawing.Size(220, 316);
            this.lstRules.TabIndex = 0;
            this.lstRules.SelectedIndexChanged += new System.EventHandler(this.lstRules_SelectedIndexChanged);
            // 
            // grpRule
            // 
            this.grpRule.Controls.Add(this.lblMatchString);
            this.grpRule.Controls.Add(this.txtMatchString);
            this.grpRule.Controls.Add(this.lblColor);
            this.grpRule.Controls.Add(this.txtColor);
            this.grpRule.Controls.Add(this.butColor);
            this.grpRule.Controls.Add(this.lblExtensions);
            this.grpRule.Controls.Add(this.txtExtensions);
            this.grpRule.Controls.Add(this.chkIgnoreCase);
            this.grpRule.Controls.Add(this.chkRegularExpression);
            this.grpRule.Controls.Add(this.chkSystemColor);
            this.grpRule.Controls.Add(this.chkEnabled);
            this.grpRule.Location = new System.Drawing.Point(244, 12);
            this.grpRule.Name = "grpRule";
            this.grpRule.Size = new System.Drawing.Size(344, 198);
            this.grpRule.TabIndex = 1;
            this.grpRule.TabStop = false;
            this.grpRule.Text = "Rule";
            // 
            // lblMatchString
            // 
            this.lblMatchString.AutoSize = true;
            this.lblMatchString.Location = new System.Drawing.Point(6, 22);
            this.lblMatchString.Name = "lblMatchString";
            this.lblMatchString.Size = new System.Drawing.Size(40, 13);
            this.lblMatchString.TabIndex = 0;
            this.lblMatchString.Text = "Match:";
            // 
            // txtMatchString
            // 
            this.txtMatchString.Location = new System.Drawing.Point(90, 19);
            this.txtMatchString.Name = "txtMatchString";
            this.txtMatchString.Size = new System.Drawing.Size(242, 20);
            this.txtMatchString.TabIndex = 1;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(6, 48);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(34, 13);
            this.lblColor.TabIndex = 2;
            this.lblColor.Text = "Color:";
            // 
            // txtColor
            // 
            this.txtColor.ReadOnly = true;
            this.txtColor.Location = new System.Drawing.Point(90, 45);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(206, 20);
            this.txtColor.TabIndex = 3;
            // 
            // butColor
            // 
            this.butColor.Location = new System.Drawing.Point(302, 43);
            this.butColor.Name = "butColor";
            this.butColor.Size = new System.Drawing.Size(30, 23);
            this.butColor.TabIndex = 4;
            this.butColor.Text = "...";
            this.butColor.UseVisualStyleBackColor = true;
            this.butColor.Click += new System.EventHandler(this.butColor_Click);
            // 
            // lblExtensions
            // 
            this.lblExtensions.AutoSize = true;
            this.lblExtensions.Location = new System.Drawing.Point(6, 74);
            this.lblExtensions.Name = "lblExtensions";
            this.lblExtensions.Size = new System.Drawing.Size(61, 13);
            this.lblExtensions.TabIndex = 5;
            this.lblExtensions.Text = "Extensions:";
            // 
            // txtExtensions
            // 
            this.txtExtensions.Location = new System.Drawing.Point(90, 71);
            this.txtExtensions.Name = "txtExtensions";
            this.txtExtensions.Size = new System.Drawing.Size(242, 20);
            this.txtExtensions.TabIndex = 6;
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Location = new System.Drawing.Point(90, 97);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(83, 17);
            this.chkIgnoreCase.TabIndex = 7;
            this.chkIgnoreCase.Text = "Ignore case";
            this.chkIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // chkRegularExpression
            // 
            this.chkRegularExpression.AutoSize = true;
            this.chkRegularExpression.Location = new System.Drawing.Point(90, 120);
            this.chkRegularExpression.Name = "chkRegularExpression";
            this.chkRegularExpression.Size = new System.Drawing.Size(117, 17);
            this.chkRegularExpression.TabIndex = 8;
            this.chkRegularExpression.Text = "Regular expression";
            this.chkRegularExpression.UseVisualStyleBackColor = true;
            // 
            // chkSystemColor
            // 
            this.chkSystemColor.AutoSize = true;
            this.chkSystemColor.Location = new System.Drawing.Point(90, 143);
            this.chkSystemColor.Name = "chkSystemColor";
            this.chkSystemColor.Size = new System.Drawing.Size(86, 17);
            this.chkSystemColor.TabIndex = 9;
            this.chkSystemColor.Text = "System color";
            this.chkSystemColor.UseVisualStyleBackColor = true;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(90, 166);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkEnabled.TabIndex = 10;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(244, 220);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(80, 28);
            this.butAdd.TabIndex = 2;
            this.butAdd.Text = "Add";
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // butDelete
            // 
            this.butDelete.Location = new System.Drawing.Point(332, 220);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(80, 28);
            this.butDelete.TabIndex = 3;
            this.butDelete.Text = "Delete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butUp
            // 
            this.butUp.Location = new System.Drawing.Point(420, 220);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(80, 28);
            this.butUp.TabIndex = 4;
            this.butUp.Text = "Up";
            this.butUp.UseVisualStyleBackColor = true;
            this.butUp.Click += new System.EventHandler(this.butUp_Click);
            // 
            // butDown
            // 
            this.butDown.Location = new System.Drawing.Point(508, 220);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(80, 28);
            this.butDown.TabIndex = 5;
            this.butDown.Text = "Down";
            this.butDown.UseVisualStyleBackColor = true;
            this.butDown.Click += new System.EventHandler(this.butDown_Click);
            // 
            // butImport
            // 
            this.butImport.Location = new System.Drawing.Point(244, 254);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(80, 28);
            this.butImport.TabIndex = 6;
            this.butImport.Text = "Import...";
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // butExport
            // 
            this.butExport.Location = new System.Drawing.Point(332, 254);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(80, 28);
            this.butExport.TabIndex = 7;
            this.butExport.Text = "Export...";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(370, 293);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(106, 35);
            this.butOK.TabIndex = 8;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(482, 293);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(106, 35);
            this.butCancel.TabIndex = 9;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // frmColorsEdit
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(600, 340);
            this.Controls.Add(this.lstRules);
            this.Controls.Add(this.grpRule);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butUp);
            this.Controls.Add(this.butDown);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.butExport);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColorsEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Colors";
            this.grpRule.ResumeLayout(false);
            this.grpRule.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.ListBox lstRules;
        private System.Windows.Forms.GroupBox grpRule;
        private System.Windows.Forms.Label lblMatchString;
        internal System.Windows.Forms.TextBox txtMatchString;
        private System.Windows.Forms.Label lblColor;
        internal System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Button butColor;
        private System.Windows.Forms.Label lblExtensions;
        internal System.Windows.Forms.TextBox txtExtensions;
        internal System.Windows.Forms.CheckBox chkIgnoreCase;
        internal System.Windows.Forms.CheckBox chkRegularExpression;
        internal System.Windows.Forms.CheckBox chkSystemColor;
        internal System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button butImport;
        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
