using System;
using System.Windows.Forms;

namespace LogViewer.Net
{
    public partial class frmGotoLine : Form
    {
        public frmGotoLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the 1-based line number typed, or -1 on Cancel or when the box is empty.
        /// </summary>
        public int Open()
        {
            if (this.ShowDialog() == DialogResult.OK)
            {
                return UTILS.CInt(txtLineNumber.Text, -1);
            }
            return -1;
        }

        private void txtLineNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            UTILS.OnKeyPressInteger(txtLineNumber, 9, e);
        }
    }
}
