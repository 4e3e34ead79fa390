using System;
using System.Windows.Forms;

namespace LogViewer.Net
{
    public partial class frmOpenURL : Form
    {
        public frmOpenURL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ref values change only on OK. An empty user name comes back as null, so no
        /// credentials are sent; the time-out is in seconds and is never less than 1 (30 when
        /// empty or 0).
        /// </summary>
        public bool Open(ref string url, ref string userName, ref string passWord, ref int timeOut)
        {
            txtURL.Text = url;
            txtUserName.Text = userName;
            txtPassWord.Text = passWord;
            txtTimeOut.Text = (timeOut > 0 ? timeOut : 30).ToString();
            if (this.ShowDialog() == DialogResult.OK)
            {
                url = txtURL.Text;
                userName = txtUserName.Text.Length == 0 ? null : txtUserName.Text;
                passWord = txtPassWord.Text;
                timeOut = UTILS.CInt(txtTimeOut.Text, 30);
                if (timeOut <= 0)
                {
                    timeOut = 30;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// butOK has no DialogResult of its own: under Mono, a DialogResult set by the button
        /// closes the modal form even if the Click handler sets it back to None, so OK is set here
        /// only for a valid address.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            if (UTILS.IsURL(txtURL.Text))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                UTILS.MsgBoxError("Please enter an address that starts with http://");
                this.DialogResult = DialogResult.None;
            }
        }

        private void txtTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            UTILS.OnKeyPressInteger(txtTimeOut, 5, e);
        }
    }
}
