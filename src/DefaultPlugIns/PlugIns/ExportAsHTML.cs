/*
 * Writes each given line as one row of an HTML table in a fixed file under TEMP. Open creates the
 * writer and starts the table, Execute adds one coloured row per call, and Close ends the table,
 * drops the writer and returns the path, so the calls must run in that order.
 */
using System;
using System.Drawing;
using System.Web;

namespace LogViewer.net.PlugIns
{

  public class ExportAsHTML
  {
    public string PlugInType  = "TextProcessor";
    public string Text        = "Export As &HTML";
    public string UserMessage = "Exporting as HTML";

    private FileWriter _FileWriter;

    public bool Execute(string s, Color textColor)
    {
      _FileWriter.WriteLine(string.Format("<TR><TD nowrap><FONT Face='Courier New' color='{0}'>", ColorTranslator.ToHtml(textColor)));
      _FileWriter.WriteLine(UTILS.HtmlEncode(s));
      _FileWriter.WriteLine("</FONT></TD></TR>");
      return true;
    }

    public bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font)
    {
      // The output path comes from FileName, not from the fileName argument.
      _FileWriter = new FileWriter(FileName);
      _FileWriter.WriteLine(string.Format("<HTML><TABLE Border='0' CellPadding='0' CellSpacing='0' bgcolor='{0}'>", ColorTranslator.ToHtml(backGroundColor)));
      return true;
    }

    public string Close()
    {
      _FileWriter.WriteLine("</TABLE></HTML>");
      _FileWriter.Close();
      _FileWriter = null;
      return FileName;
    }

    string FileName
    {
      get
      {
        return string.Format("{0}/ExportedAsHTML.html", Environment.GetEnvironmentVariable("TEMP"));
      }
    }
  }
}
