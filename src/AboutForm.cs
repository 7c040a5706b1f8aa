using System;
using System.Windows.Forms;

namespace welsaVik
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            LabelVersion.Text = "Version " + MainForm.m_strVersion;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
