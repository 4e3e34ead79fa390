# Filter script for the shipped filter "Error Filter IronPython" (lvFilter, match type IronPythonPlugIn):
# Execute keeps the lines that contain "error", ignoring case.
class PlugIn:
    def __init__(self):
        self.PlugInType = "Filter"
        self.Text = "Error Filter"
        self.UserMessage = "Filtering the lines with errors"
        self.Extensions = ""
        self.AutoOpen = False

    def Open(self, fileName, backGroundColor, textColor, fontName):
        return True

    def Execute(self, line, textColor=None):
        return "error" in line.lower()

    def Close(self):
        return None
