/*
 * Shows the About dialog. On load it fills the version, build, maker and contact labels with fixed
 * text, and its two links pass fixed web and mailto addresses to Process.Start, which opens them
 * with the system's default handler. The contact text is split on ';' and each part goes on its
 * own line, ending in ';' again. The button only closes the form.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace HostsConfig.Forms
{
    public partial class AboutForm : Form
    {

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, System.EventArgs e)
        {
            this.lblBuilder.Text = "authorname";
            this.lblBuild.Text = "20100712";
            const string contact = "QQ:10000000;MSN:author@mail.example";
            string[] strarrys = contact.Split(';');

            this.lblContact.Text=string.Empty;
            foreach (var str in strarrys)
            {
                this.lblContact.Text += str + ";" + "\n";
            }
            this.linklblEmail.Text = "author@mail.example";
            this.lblver.Text = "1.0";
            this.linklbl.Text = "http://blog.example/author/";
        }

        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void linklbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://blog.example/author/");
        }

        private void linklblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("mailto:author@mail.example");
        }
    }
}
