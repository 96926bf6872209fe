using System.Windows.Forms;
using Selteno.Resources;

namespace Selteno.View
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            lbAppName.Text = string.Format(Res.AboutAppName, Application.ProductName);
            lbAppVersion.Text = string.Format(Res.AboutAppVersion, Application.ProductVersion);
            lbCopyright.Text = string.Format(Res.AboutCopyright, Application.CompanyName);
            lbLink.Text = Res.AboutLink;
        }
    }
}
