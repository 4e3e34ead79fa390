using System;
using System.Windows.Forms;

namespace LogViewer.Net
{
    /// <summary>
    /// Each option control is named exactly after its COptions field and is a plain TextBox,
    /// CheckBox or ComboBox, because COptionsManager.PopulateForm and PopulateFromForm match them
    /// by name and by exact type name.
    /// </summary>
    public partial class frmOptions : Form
    {
        public frmOptions()
        {
            InitializeComponent();
        }

        public bool Open(COptions options)
        {
            LoadOptions(options);
            if (this.ShowDialog() == DialogResult.OK)
            {
                options.PopulateFromForm(this);
                options.Save();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the font and plug-in lists, then the controls from the options. Call it once per
        /// form: the lists are appended to. The plug-in combos show Name (DisplayMember), so their
        /// Text is the name the options store.
        /// </summary>
        internal void LoadOptions(COptions options)
        {
            FontName.Items.AddRange(new object[] { "Fixedsys500c", "DejaVuSansMono", "DejaVuSansMono-Bold" });
            options.PlugInManager.PlugIns.Populate(TextLineViewerPlugInName, "LineViewer", options.TextLineViewerPlugInName);
            options.PlugInManager.PlugIns.Populate(FindTextPlugInName, "FindText", options.FindTextPlugInName);
            options.PopulateForm(this);
        }

        private void butEditor_Click(object sender, EventArgs e)
        {
            SelectProgram(Editor);
        }

        private void butPythonEditor_Click(object sender, EventArgs e)
        {
            SelectProgram(PythonEditor);
        }

        private void SelectProgram(TextBox box)
        {
            string fileName = CTool.GetUserOpenFile("Select a program", "Programs (*.exe)|*.exe|All files (*.*)|*.*");
            if (fileName != null)
            {
                box.Text = fileName;
            }
        }

        private void butArchivePath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = ArchivePath.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ArchivePath.Text = dlg.SelectedPath;
                }
            }
        }
    }
}
