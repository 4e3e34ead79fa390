namespace LogViewer.net.PlugIns
{
  partial class frmTabularLineViewer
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
      this.lvColumns = new System.Windows.Forms.ListView();
      this.SuspendLayout();
      // 
      // lvColumns
      // 
      this.lvColumns.FullRowSelect = true;
      this.lvColumns.GridLines = true;
      this.lvColumns.Location = new System.Drawing.Point(12, 12);
      this.lvColumns.Name = "lvColumns";
      this.lvColumns.Size = new System.Drawing.Size(342, 264);
      this.lvColumns.TabIndex = 0;
      this.lvColumns.UseCompatibleStateImageBehavior = false;
      this.lvColumns.View = System.Windows.Forms.View.Details;
      // 
      // frmTabularLineViewer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(366, 288);
      this.Controls.Add(this.lvColumns);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frmTabularLineViewer";
      this.ShowInTaskbar = false;
      this.Text = "Tabular File - Live Viewer";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.frmTabularLineViewer_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTabularLineViewer_FormClosing);
      this.Resize += new System.EventHandler(this.frmTabularLineViewer_Resize);
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.ListView lvColumns;

  }
}
