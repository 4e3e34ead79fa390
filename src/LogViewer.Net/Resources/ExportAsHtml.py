# Text processor plug-in (Tools menu): writes the selected lines, or every line, in their colours to an HTML
# file in TEMP and returns its name, which the viewer then opens.
import clr
from System import Environment
from System.IO import Path, StreamWriter
from System.Net import WebUtility

class PlugIn:
    def __init__(self):
        self.PlugInType = "TextProcessor"
        self.Text = "Export As HTML (IronPython)"
        self.UserMessage = "Exporting as HTML (IronPython)"
        self.Extensions = ""
        self.AutoOpen = True
        self.writer = None

    def FileName(self):
        return Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "ExportedAsHtmlPy.html")

    def Open(self, fileName, backGroundColor, textColor, fontName):
        self.writer = StreamWriter(self.FileName())
        self.writer.WriteLine("<HTML><BODY bgcolor='%s'><PRE style='font-family:monospace'>" % backGroundColor)
        return True

    def Execute(self, line, textColor=None):
        self.writer.WriteLine("<FONT color='%s'>%s</FONT>" % (textColor, WebUtility.HtmlEncode(line)))
        return True

    def Close(self):
        self.writer.WriteLine("</PRE></BODY></HTML>")
        self.writer.Close()
        self.writer = None
        return self.FileName()
