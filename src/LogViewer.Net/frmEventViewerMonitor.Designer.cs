namespace LogViewer.Net
{
    partial class frmEventViewerMonitor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEventViewerMonitor));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkErrorType = new System.Windows.Forms.CheckedListBox();
            this.FILENAME = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SOURCE = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEVENTLOG = new System.Windows.Forms.Label();
            this.EVENTLOG = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(329, 218);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(106, 35);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(217, 218);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(106, 35);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.EVENTLOG);
            this.groupBox1.Controls.Add(this.lblEVENTLOG);
            this.groupBox1.Controls.Add(this.chkErrorType);
            this.groupBox1.Controls.Add(this.FILENAME);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SOURCE);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 190);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkErrorType
            // 
            this.chkErrorType.CheckOnClick = true;
            this.chkErrorType.FormattingEnabled = true;
            this.chkErrorType.Items.AddRange(new object[] {
            "Error",
            "Warning",
            "Information",
            "Audit Sucess",
            "Audit Failure"});
            this.chkErrorType.Location = new System.Drawing.Point(93, 97);
            this.chkErrorType.Name = "chkErrorType";
            this.chkErrorType.Size = new System.Drawing.Size(120, 79);
            this.chkErrorType.TabIndex = 4;
            // 
            // FILENAME
            // 
            this.FILENAME.Location = new System.Drawing.Point(93, 71);
            this.FILENAME.Name = "FILENAME";
            this.FILENAME.Size = new System.Drawing.Size(324, 20);
            this.FILENAME.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "File Name:";
            // 
            // SOURCE
            // 
            this.SOURCE.Location = new System.Drawing.Point(93, 45);
            this.SOURCE.Name = "SOURCE";
            this.SOURCE.Size = new System.Drawing.Size(324, 20);
            this.SOURCE.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source:";
            // 
            // lblEVENTLOG
            // 
            this.lblEVENTLOG.AutoSize = true;
            this.lblEVENTLOG.Location = new System.Drawing.Point(6, 22);
            this.lblEVENTLOG.Name = "lblEVENTLOG";
            this.lblEVENTLOG.Size = new System.Drawing.Size(59, 13);
            this.lblEVENTLOG.TabIndex = 5;
            this.lblEVENTLOG.Text = "Event Log:";
            // 
            // EVENTLOG
            // 
            this.EVENTLOG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EVENTLOG.FormattingEnabled = true;
            this.EVENTLOG.Location = new System.Drawing.Point(93, 14);
            this.EVENTLOG.Name = "EVENTLOG";
            this.EVENTLOG.Size = new System.Drawing.Size(324, 21);
            this.EVENTLOG.TabIndex = 6;
            // 
            // frmEventViewerMonitor
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(445, 263);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEventViewerMonitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Event Viewer";
            this.Load += new System.EventHandler(this.frmEventViewerMonitor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox SOURCE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FILENAME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox chkErrorType;
        private System.Windows.Forms.Label lblEVENTLOG;
        private System.Windows.Forms.ComboBox EVENTLOG;
    }
}
