/*
 * Fills the About dialog when it loads with the product name, a shortened version and the current
 * culture's LCID, and opens the developer links through the shell when they are clicked.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Communicator_Custom_States
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // Only the form's direct children are set here.
            foreach (Control ctrl in Controls) ctrl.Font = SystemFonts.MessageBoxFont;

            lblAppName.Font = new System.Drawing.Font(SystemFonts.MessageBoxFont.Name, Font.Size + 3, System.Drawing.FontStyle.Bold);
            lblAppName.Text = Application.ProductName;
            lblVersion.Text = String.Join(".", Application.ProductVersion.Split('.').Take(3));
            lblLCID.Text = CultureInfo.CurrentCulture.LCID.ToString();

        }

        private void llblHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://developer-homepage.example");
        }

        private void llblDeveloper_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the trimmed version text that frmAbout_Load put in lblVersion.
            Process.Start("mailto:developer@mail.example?subject=" + Application.ProductName + " " + lblVersion.Text + " is so awesome!");
        }
    }
}
