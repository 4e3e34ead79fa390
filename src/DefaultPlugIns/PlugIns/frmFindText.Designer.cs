namespace LogViewer.net.PlugIns
{
  partial class frmFindText
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFindText));
      this.butOK = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.butClearList = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.cboText = new System.Windows.Forms.ComboBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cboDirection = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cboTypes = new System.Windows.Forms.ComboBox();
      this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // butOK
      // 
      this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.butOK.Location = new System.Drawing.Point(163, 207);
      this.butOK.Name = "butOK";
      this.butOK.Size = new System.Drawing.Size(106, 35);
      this.butOK.TabIndex = 9;
      this.butOK.Text = "OK";
      this.butOK.UseVisualStyleBackColor = true;
      // 
      // butCancel
      // 
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Location = new System.Drawing.Point(275, 207);
      this.butCancel.Name = "butCancel";
      this.butCancel.Size = new System.Drawing.Size(106, 35);
      this.butCancel.TabIndex = 10;
      this.butCancel.Text = "Cancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.butClearList);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.cboText);
      this.groupBox1.Controls.Add(this.groupBox3);
      this.groupBox1.Location = new System.Drawing.Point(7, 2);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(483, 189);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      // 
      // butClearList
      // 
      this.butClearList.Location = new System.Drawing.Point(426, 18);
      this.butClearList.Name = "butClearList";
      this.butClearList.Size = new System.Drawing.Size(50, 21);
      this.butClearList.TabIndex = 2;
      this.butClearList.Text = "Clear";
      this.butClearList.UseVisualStyleBackColor = true;
      this.butClearList.Click += new System.EventHandler(this.butClearList_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(16, 22);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(31, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "&Text:";
      // 
      // cboText
      // 
      this.cboText.FormattingEnabled = true;
      this.cboText.Location = new System.Drawing.Point(73, 19);
      this.cboText.Name = "cboText";
      this.cboText.Size = new System.Drawing.Size(347, 21);
      this.cboText.Sorted = true;
      this.cboText.TabIndex = 1;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label2);
      this.groupBox3.Controls.Add(this.cboDirection);
      this.groupBox3.Controls.Add(this.label1);
      this.groupBox3.Controls.Add(this.cboTypes);
      this.groupBox3.Controls.Add(this.chkIgnoreCase);
      this.groupBox3.Location = new System.Drawing.Point(16, 55);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(450, 116);
      this.groupBox3.TabIndex = 3;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Options";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(15, 76);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(52, 13);
      this.label2.TabIndex = 7;
      this.label2.Text = "&Direction:";
      // 
      // cboDirection
      // 
      this.cboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboDirection.FormattingEnabled = true;
      this.cboDirection.Location = new System.Drawing.Point(72, 73);
      this.cboDirection.Name = "cboDirection";
      this.cboDirection.Size = new System.Drawing.Size(361, 21);
      this.cboDirection.TabIndex = 8;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(15, 49);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(34, 13);
      this.label1.TabIndex = 5;
      this.label1.Text = "T&ype:";
      // 
      // cboTypes
      // 
      this.cboTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboTypes.FormattingEnabled = true;
      this.cboTypes.Location = new System.Drawing.Point(72, 46);
      this.cboTypes.Name = "cboTypes";
      this.cboTypes.Size = new System.Drawing.Size(361, 21);
      this.cboTypes.TabIndex = 6;
      // 
      // chkIgnoreCase
      // 
      this.chkIgnoreCase.AutoSize = true;
      this.chkIgnoreCase.Checked = true;
      this.chkIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIgnoreCase.Location = new System.Drawing.Point(72, 23);
      this.chkIgnoreCase.Name = "chkIgnoreCase";
      this.chkIgnoreCase.Size = new System.Drawing.Size(83, 17);
      this.chkIgnoreCase.TabIndex = 4;
      this.chkIgnoreCase.Text = "&Ignore Case";
      this.chkIgnoreCase.UseVisualStyleBackColor = true;
      // 
      // frmFindText
      // 
      this.AcceptButton = this.butOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.butCancel;
      this.ClientSize = new System.Drawing.Size(497, 255);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmFindText";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Find";
      this.Load += new System.EventHandler(this.frmFindText_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button butOK;
    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.ComboBox cboTypes;
    public System.Windows.Forms.CheckBox chkIgnoreCase;
    public System.Windows.Forms.ComboBox cboDirection;
    public System.Windows.Forms.ComboBox cboText;
    private System.Windows.Forms.Button butClearList;
  }
}
