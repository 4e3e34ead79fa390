# Text processor plug-in (Tools menu): writes the selected lines, or every line, to a text file in TEMP and
# returns its name, which the viewer then opens.
import clr
from System import Environment
from System.IO import Path, StreamWriter

class PlugIn:
    def __init__(self):
        self.PlugInType = "TextProcessor"
        self.Text = "Export As Text (IronPython)"
        self.UserMessage = "Exporting as Text (IronPython)"
        self.Extensions = ""
        self.AutoOpen = True
        self.writer = None

    def FileName(self):
        return Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "ExportedAsTextPy.txt")

    def Open(self, fileName, backGroundColor, textColor, fontName):
        self.writer = StreamWriter(self.FileName())
        return True

    def Execute(self, line, textColor=None):
        self.writer.WriteLine(line)
        return True

    def Close(self):
        self.writer.Close()
        self.writer = None
        return self.FileName()
