# Line viewer plug-in (log window menu "Text Line Viewer PlugIns"): shows the current line in a window of its own.
import clr
clr.AddReference("System.Windows.Forms")
clr.AddReference("System.Drawing")
from System.Windows.Forms import Form, TextBox, DockStyle, ScrollBars
from System.Drawing import ColorTranslator, Font

class PlugIn:
    def __init__(self):
        self.PlugInType = "LineViewer"
        self.Text = "Text Line Viewer (IronPython)"
        self.UserMessage = "Viewing the current line (IronPython)"
        self.Extensions = ""
        self.AutoOpen = True
        self.form = None

    def Open(self, fileName, backGroundColor, textColor, fontName):
        if self.form is None or self.form.IsDisposed:
            self.form = Form()
            self.form.Text = "Line Viewer (IronPython) - " + fileName
            self.box = TextBox()
            self.box.Multiline = True
            self.box.ReadOnly = True
            self.box.ScrollBars = ScrollBars.Both
            self.box.Dock = DockStyle.Fill
            self.form.Controls.Add(self.box)
        self.box.BackColor = ColorTranslator.FromHtml(backGroundColor)
        self.box.ForeColor = ColorTranslator.FromHtml(textColor)
        self.box.Font = Font(fontName, 10.0)
        self.form.Show()
        return True

    def Execute(self, line, textColor=None):
        if self.form is None or self.form.IsDisposed:
            return False
        self.box.Text = line
        if textColor is not None:
            self.box.ForeColor = ColorTranslator.FromHtml(textColor)
        return True

    def Close(self):
        if self.form is not None and not self.form.IsDisposed:
            self.form.Close()
        self.form = None
        return None
