/*
 * Splash window whose size follows its picture box. Open(true) shows it as a dialog until
 * dismissed and then closes it. Open(false) hides the button, trims 45 pixels from the picture and
 * shows the window modelessly, after which DisplayMessage can show status text in lblUserMessage.
 */
using System;
using System.Windows.Forms;
using LogViewer.Net.Properties;

namespace LogViewer.Net
{
    public partial class frmSplash : Form
    {
        public Label lblUserMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmSplash()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the Splash window.
        /// </summary>
        public bool Open(bool modal)
        {
            this.SizeWindow(modal);
            if (modal)
            {
                
                ShowDialog();

                Close();
            }
            else
            {
                this.butOK.Visible = false;
                this.pictureBox1.SizeMode = PictureBoxSizeMode.Normal;
                // SizeMode is set to Normal first, since AutoSize keeps the box sized to its
                // image.
                this.pictureBox1.Height = (this.pictureBox1.Height - 45);
                this.SizeWindow(modal);
                Show();
                UTILS.DoEvents();
            }
            return true;
        }

        private void SizeWindow(bool modal)
        {
            this.lblCopyRight.Text = CONST.AssemblyCopyright;
            this.lblVersion.Text = CONST.Version(true);
            Width = pictureBox1.Width;
            Height = pictureBox1.Height;
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Null or empty text hides the label. Events are pumped so the change appears without
        /// waiting for the message loop.
        /// </summary>
        public void DisplayMessage(string m)
        {
            if (string.IsNullOrEmpty(m))
            {
                lblUserMessage.Visible = false;
            }
            else
            {
                lblUserMessage.Visible = true;
                lblUserMessage.Text = m;
            }
            UTILS.DoEvents();
        }
    }
}
