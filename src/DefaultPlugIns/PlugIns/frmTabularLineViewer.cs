/*
 * Tool window for the tabular viewer. It restores and saves its placement through an INI helper,
 * keeps the list view filling the window, and tells its owner when the user closes it so the owner
 * drops its reference.
 */
using System;
using System.Windows.Forms;

namespace LogViewer.net.PlugIns
{
  public partial class frmTabularLineViewer : Form
  {
    private CIniFile         _IniFile;
    private TabularLineViewer _TabularLineViewer;

    public frmTabularLineViewer(TabularLineViewer tabularLineViewer)
    {
      _TabularLineViewer = tabularLineViewer;
      InitializeComponent();
    }

    private void frmTabularLineViewer_Load(object sender, EventArgs e)
    {
      _IniFile = new CIniFile(this);
      _IniFile.ReadFormInfo(this);
      frmTabularLineViewer_Resize(sender, e);
    }

    private void frmTabularLineViewer_FormClosing(object sender, FormClosingEventArgs e)
    {
      _IniFile.SaveFormInfo(this);
      _TabularLineViewer.UserClosedWindow();
    }

    private void frmTabularLineViewer_Resize(object sender, EventArgs e)
    {
      this.lvColumns.Left = 0;
      this.lvColumns.Top  = 0;

      // The list is kept inside the window border; for example, a form 400 pixels wide gets a list
      // 391 pixels wide.
      this.lvColumns.Width  = this.Width  - 9;
      this.lvColumns.Height = this.Height - 25;

      this.ResizeColumns();
    }

    public void ResizeColumns()
    {
      for (int i = 0; i < lvColumns.Columns.Count; i++)
      {
        lvColumns.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
        lvColumns.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
      }
    }
  }
}
