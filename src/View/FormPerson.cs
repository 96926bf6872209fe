using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Selteno.Data;
using Selteno.Resources;

namespace Selteno.View
{
    public partial class FormPerson : Form
    {
        /// <summary>
        /// Stays false until a save succeeds or Cancel is clicked, and FormPerson_FormClosing
        /// refuses every close while it is false.
        /// </summary>
        private readonly long _personId;
        private bool _saveResult;

        /// <summary>
        /// Zero adds a person; any other id edits that person.
        /// </summary>
        public FormPerson(long personId)
        {
            InitializeComponent();
            _personId = personId;
            // Set before LoadData, so the limit is already in force when the stored display name
            // is loaded.
            tbDisplayName.MaxLength = Res.MaxDisplayNameLength;
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var person = context.People.FirstOrDefault(p => p.PersonID == _personId);
                    // No matching row, which includes id zero, leaves the fields empty for a new
                    // person.
                    if (person == null) return;
                    tbLastName.Text = person.LastName;
                    tbFirstName.Text = person.FirstName;
                    tbDisplayName.Text = person.DisplayName;
                    tbEmail.Text = person.Email;
                }
            }
            catch (Exception ex)
            {
                // The error is shown and the form stays open with whatever fields were filled.
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
        }

        /// <summary>
        /// Returns true once the row is written, or false after showing the error.
        /// </summary>
        public bool SaveData()
        {
            var person = new Person
            {
                PersonID = _personId,
                LastName = tbLastName.Text,
                FirstName = tbFirstName.Text,
                DisplayName = tbDisplayName.Text,
                Email = tbEmail.Text
            };
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    if (person.PersonID > 0)
                    {
                        // Attach plus Modified writes every column from the text boxes, so a
                        // cleared box stores an empty value. If no row has this id, SaveChanges
                        // throws, which is caught below.
                        context.People.Attach(person);
                        context.Entry(person).State = EntityState.Modified;
                    }
                    else
                    {
                        context.People.Add(person);
                    }
                    context.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
                return false;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            _saveResult = SaveData();
            // Mono closes a dialog when its button's DialogResult is set, before this handler
            // runs; once saved, the close is asked for again.
            if (_saveResult) DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Lets FormPerson_FormClosing allow the close without saving anything.
            _saveResult = true;
            DialogResult = DialogResult.Cancel;
        }

        private void FormPerson_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks the title-bar close too, and the close a button's DialogResult asks for after
            // a failed save.
            if (!_saveResult)
                e.Cancel = true;
        }
    }
}
