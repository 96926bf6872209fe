/*
 * A dialog that asks for a group name; PersonGroupName returns the text box's current text.
 */
using System.Windows.Forms;

namespace Selteno.View
{
    public partial class FormPersonGroupEdit : Form
    {
        public FormPersonGroupEdit()
        {
            InitializeComponent();
        }

        public string PersonGroupName => tbPersonGroupName.Text;
    }
}
