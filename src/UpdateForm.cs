using System;
using System.Windows.Forms;

namespace welsaVik
{
    public partial class UpdateForm : Form
    {
        public UpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The download link that DoVersionCheck read from the update server.
        /// </summary>
        public string m_URL;

        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            // Opened through the shell as ButtonMail_Click opens its mailto link.
            MainForm.ShellExecute(0, string.Empty, m_URL, string.Empty, string.Empty, 1);
            Close();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
