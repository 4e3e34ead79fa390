/*
 * Shows the current line in a read-only text window using the viewer's colours and font. Open
 * creates the window once and styles it, Execute replaces its text and colour, and once the window
 * is closed Execute returns false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer.net.PlugIns
{
  public class TextLineViewer
  {
    public string PlugInType = "LineViewer";
    public string Text       = "Default Text Line Viewer";
    public string Extensions = "";

    private frmTextLineViewer f;

    public bool Execute(string s, Color textColor)
    {
      if (f != null)
      {
        f.textBox.Text = s;
        f.textBox.ForeColor = textColor;
        f.ForeColor = textColor;
        Application.DoEvents();
        // Clears any selection left after the text is replaced.
        f.textBox.SelectionLength = 0;
        return true;
      }
      return false;
    }

    public bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font)
    {
      if (f == null)
      {
        f = new frmTextLineViewer(this);
      }
      // The styles are applied on every Open, even when the window already exists.
      f.BackColor = backGroundColor;
      f.textBox.BackColor = backGroundColor;
      f.textBox.Font = font;
      f.textBox.ForeColor = textGroundColor;
      f.ForeColor = textGroundColor;
      f.Show();
      return true;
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
