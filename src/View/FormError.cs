/*
 * Shows an error dialog for an exception. Each ShowDialog overload stores the text from
 * AppUtil.GetExceptionMessage and then opens the form modally. The stored text reaches the details
 * box only when the details button is clicked.
 */
using System;
using System.Windows.Forms;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormError : Form
    {
        private string _errorMessage = "";

        public FormError()
        {
            InitializeComponent();
        }

        public void ShowDialog(Exception e)
        {
            _errorMessage = AppUtil.GetExceptionMessage(e);
            ShowDialog();
        }

        public void ShowDialog(Exception e, string message)
        {
            _errorMessage = AppUtil.GetExceptionMessage(e);
            // An empty caller message adds nothing; any other message follows on a new line.
            if (message != "")
                _errorMessage = _errorMessage + "\r\n" + message;
            ShowDialog();
        }

        //technical message: details
        private void btDetails_Click(object sender, EventArgs e)
        {
            rtbStackTrace.Text = _errorMessage;
        }
    }
}
