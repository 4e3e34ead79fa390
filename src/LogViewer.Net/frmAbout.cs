/*
 * Fills the About dialog's caption and labels from CONST assembly attributes when the form is
 * built.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace LogViewer.Net
{
    partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            
            this.Text = String.Format("About {0}", CONST.AssemblyTitle);
            labelProductName.Text = String.Format("{0} - {1}", CONST.AssemblyProduct, CONST.AssemblyVersion);
            // Running Mode shows the value of UTILS.x86x64().
            labelProductName.Text += string.Format(" - Running Mode:{0}",UTILS.x86x64());
            labelCopyright.Text = CONST.AssemblyCopyright;
            textBoxDescription.Text = "Font Fixedsys500c.ttf - http://fixedsys.example \r\nSharpZipLib - http://www.icsharpcode.net/OpenSource/SharpZipLib\r\nIronPython 2.0 - http://www.codeplex.com/IronPython";
        }
    }
}
