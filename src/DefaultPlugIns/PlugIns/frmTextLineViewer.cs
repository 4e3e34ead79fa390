/*
 * Tool window for the text viewer. It restores and saves its placement through an INI helper,
 * stretches the text box over the window on each resize, and tells its owner when the user closes
 * it.
 */
using System;
using System.Windows.Forms;

namespace LogViewer.net.PlugIns
{

  public partial class frmTextLineViewer : Form
  {
    private CIniFile _IniFile;
    private TextLineViewer _TextLineViewer;

    public frmTextLineViewer(TextLineViewer textLineViewer)
    {
      _TextLineViewer = textLineViewer;
      InitializeComponent();
    }

    private void frmTextLineViewer_Load(object sender, EventArgs e)
    {
      _IniFile = new CIniFile(this);
      _IniFile.ReadFormInfo(this);
      // Calling the resize handler on load fits the text box to the restored window size.
      frmTextLineViewer_Resize(sender, e);
    }

    private void frmTextLineViewer_Resize(object sender, EventArgs e)
    {
      this.textBox.Left = 0;
      this.textBox.Top  = 0;

      this.textBox.Width  = this.Width  - 5;
      this.textBox.Height = this.Height - 5;

      this.textBox.Focus();
    }

    private void frmTextLineViewer_FormClosing(object sender, FormClosingEventArgs e)
    {
      _IniFile.SaveFormInfo(this);
      _TextLineViewer.UserClosedWindow();
    }
  }
}
