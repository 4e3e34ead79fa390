/*
 * Copies each given line unchanged into a fixed text file under TEMP; Open creates the writer,
 * Execute writes one line per call, and Close releases the writer and returns the path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer.net.PlugIns
{

  public class ExportAsText
  {
    public string PlugInType  = "TextProcessor";
    public string Text        = "&Export As Text";
    public string UserMessage = "Exporting as Text";

    private FileWriter _FileWriter;

    public bool Execute(string s, Color textColor)
    {
      _FileWriter.WriteLine(s);
      return true;
    }

    public bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font)
    {
      // Colours and font are ignored, and the path comes from FileName rather than fileName.
      _FileWriter = new FileWriter(FileName);
      return true;
    }

    public string Close()
    {
      _FileWriter.Close();
      _FileWriter = null;
      return FileName;
    }

    string FileName
    {
      get
      {
        return string.Format("{0}/ExportedAsText.Txt", Environment.GetEnvironmentVariable("TEMP"));
      }
    }
  }
}
