/*
 * Shows the fields of the current log line as name/value rows in a tool window. Open asks whether
 * a CSV or TAB file has a header, builds a TabularFile to detect the format and columns, and shows
 * the window. Execute then refills the list for each line. Close, or the user closing the window,
 * drops the form so later Execute calls return false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer.net.PlugIns
{
  public class TabularLineViewer
  {
    public string PlugInType = "LineViewer";
    public string Text       = "Tabular - Line Viewer";
    public string Extensions = "";

    private frmTabularLineViewer f;
    private LogViewer.Net.TabularFile tabularFile;

    public bool Execute(string s, Color textColor)
    {
      bool needResize = false;
      if (f != null)
      {
        f.lvColumns.Items.Clear();

        // A null or empty line only clears the list.
        if (s != null && s != "")
        {
          if (tabularFile.SetLine(s))
          {
            // Name and Value columns are rebuilt when the list has one column or none, which
            // happens the first time and after a line was shown whole.
            if (f.lvColumns.Columns.Count <= 1)
            {
              f.lvColumns.Columns.Clear();
              f.lvColumns.Columns.Add("Name", 128);
              f.lvColumns.Columns.Add("Value");
              needResize = true;
            }

            foreach (string colName in tabularFile.Columns.Keys)
            {
              ListViewItem l = f.lvColumns.Items.Add(tabularFile.Columns[colName].Name + " ");
              l.SubItems.Add(tabularFile.Columns[colName].Value);
            }
            Application.DoEvents();
          }
          else
          {
            // A line that does not fit the detected columns is shown whole in a single Line
            // column.
            f.lvColumns.Columns.Clear();
            f.lvColumns.Columns.Add("Line");

            f.lvColumns.Items.Add(s);
            needResize = true;
          }
          if (needResize)
          {
            f.ResizeColumns();
          }
        }
        return true;
      }
      return false;
    }

    public bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font)
    {
      if (f == null)
      {
        f = new frmTabularLineViewer(this);
      }

      bool hasColumns = false;
      // The extension test ignores case, so ".CSV" and ".Tab" also prompt for a header.
      if ((System.IO.Path.GetExtension(fileName).ToLower() == ".csv") ||
          (System.IO.Path.GetExtension(fileName).ToLower() == ".tab"))
      {
        if (UTILS.MsgBoxYesNo(string.Format("Does the CSV/TAB file '{0}' contain a header ?", System.IO.Path.GetFileName(fileName))))
        {
          hasColumns = true;
        }
      }

      tabularFile = new LogViewer.Net.TabularFile(fileName, hasColumns);
      if (tabularFile.IsSupportedFile)
      {
        f.BackColor = backGroundColor;
        f.Show();
        return true;
      }
      UTILS.MsgBoxError(string.Format("The file is not a CSV or W3C Log File '{0}'", fileName));
      return false;
    }

    public void Close()
    {
      if (f != null)
      {
        f.Close();
        f = null;
      }
    }

    internal void UserClosedWindow()
    {
      f = null;
    }
  }
}
