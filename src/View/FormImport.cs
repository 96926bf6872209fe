/*
 * Loads a CSV file of card codes and names into a list view, flags each code already held by a
 * card in the database, and inserts the unflagged rows as new Person and Card rows. Picking a file
 * stores its path in the read-only text box and calls ReadFile. The Import button writes the rows
 * and then calls ReadFile again on the same path so the view reflects the database. Card rows
 * carry Person IDs predicted before any insert, so persons must be inserted first, in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormImport : Form
    {
        public FormImport()
        {
            InitializeComponent();
            ListViewInitialize();
        }

        private void ListViewInitialize()
        {
            // The Exists column has no AspectName, so this getter supplies the bool that the image
            // renderer maps.
            olcExists.AspectGetter = delegate (object row)
            {
                var record = (PersonRecord)row;
                return record.Exists;
            };

            // Maps true to the exclamation image and false to no image, marking codes already in
            // the database.
            olcExists.Renderer = new MappedImageRenderer(true, Properties.Resources.exclamation, false, null);

            olvImport.FormatRow += delegate (object sender, FormatRowEventArgs args)
            {
                // The first column has no aspect; its text is the display position plus one, so
                // row 0 shows 1, and the numbering follows the current sort and filter.
                args.Item.Text = (args.RowIndex + 1).ToString();
            };
        }

        private void btImportFile_Click(object sender, EventArgs e)
        {
            if (ofdImportFile.ShowDialog() != DialogResult.OK)
                return;

            tbImportFile.Text = ofdImportFile.FileName;

            ReadFile();
        }

        private void ReadFile()
        {
            // An empty path or a missing file returns silently and leaves the list as it was.
            if (string.IsNullOrEmpty(tbImportFile.Text))
                return;

            string fileName = tbImportFile.Text;

            if (!File.Exists(fileName))
                return;

            var sr = new StreamReader(fileName);
            var records = new List<PersonRecord>();

            try
            {
                var headerLine = sr.ReadLine();
                // An empty file returns here; the finally block still closes the reader.
                if (headerLine == null)
                    return;

                headerLine = headerLine.Replace("\"", "").Replace(Res.Comma, Res.Semicolon);
                // A header not found gives -1, so the first data line throws when indexed and the
                // error dialog is shown.
                int codeValueIndex = Array.IndexOf(headerLine.Split(Res.Semicolon), Res.ImportHeaderCodeValue);
                int lastNameIndex = Array.IndexOf(headerLine.Split(Res.Semicolon), Res.ImportHeaderLastName);
                int firstNameIndex = Array.IndexOf(headerLine.Split(Res.Semicolon), Res.ImportHeaderFirstName);

                while (true)
                {
                    var line = sr.ReadLine();
                    if (line == null)
                        break;

                    line = line.Replace("\"", "").Replace(Res.Comma, Res.Semicolon);

                    // A line with fewer fields than a needed index throws, and none of the file's
                    // records reach the list.
                    records.Add(new PersonRecord
                    {
                        CodeValue = line.Split(Res.Semicolon)[codeValueIndex],
                        LastName = line.Split(Res.Semicolon)[lastNameIndex],
                        FirstName = line.Split(Res.Semicolon)[firstNameIndex]
                    });
                }

                using (var model = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var cardList = model.Cards.Include(c => c.Person).ToList();

                    // Left join of file records with all cards on CodeValue: for example, a code
                    // with no card gives Exists false and an empty person name, while each
                    // matching card adds its own row.
                    var list = records.GroupJoin(cardList, person => person.CodeValue, card => card.CodeValue, (x, y) => new { Person = x, Card = y }).SelectMany(xy => xy.Card.DefaultIfEmpty(), (x, y) => new { x.Person, Card = y }).Select(s => new PersonRecord { CodeValue = s.Person.CodeValue, LastName = s.Person.LastName, FirstName = s.Person.FirstName, Exists = s.Card != null, ExistedPersonName = s.Card != null ? s.Card.Person.FullName : "" });
                    olvImport.SetObjects(list);
                }
            }
            catch (Exception ex)
            {
                FormError form = new FormError();
                // Errors from reading or the database are shown in a dialog, and the list keeps
                // its previous contents.
                form.ShowDialog(ex);
            }
            finally
            {
                sr.Close();
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            if (AppUtil.ShowConfirm(Res.ImportDataConfirmMessage) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            int counter = 0;

            try
            {
                using (var model = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Predicts the next Person IDs from SQLite's AUTOINCREMENT counter; this holds
                    // only if nothing else inserts into Person between this query and the inserts.
                    // When Person has had no rows yet there is no sqlite_sequence row, and the
                    // first ID is 1.
                    const string sqlIndex = "SELECT seq+1 FROM sqlite_sequence WHERE name = 'Person'";
                    var personId = model.Database.SqlQuery<int>(sqlIndex).DefaultIfEmpty(1).First();
                    var personRows = new List<object[]>();
                    var cardRows = new List<object[]>();

                    // Only rows not already in the database are taken; if seq+1 is 42, the first
                    // record pairs with Person 42 and the next with 43.
                    foreach (var record in olvImport.Objects.Cast<PersonRecord>().Where(x => !x.Exists).ToList())
                    {
                        // Null names are stored as empty strings.
                        personRows.Add(new object[] { record.LastName ?? "", record.FirstName ?? "", record.DisplayName ?? "" });

                        cardRows.Add(new object[] { personId, record.CodeValue ?? "" });

                        personId++;
                        counter++;
                    }

                    if (personRows.Count > 0)
                    {
                        // Each table is written in its own transaction, persons first, so card
                        // rows point at persons already inserted.
                        ExecuteInTransaction(model, "INSERT INTO Person (LastName, FirstName, DisplayName, Email) VALUES ({0}, {1}, {2}, '');", personRows);
                        model.SaveChanges();
                    }

                    if (cardRows.Count > 0)
                    {
                        ExecuteInTransaction(model, "INSERT INTO Card (PersonID, CodeValue) VALUES ({0}, {1});", cardRows);
                        model.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed batch is rolled back, so no code counts as imported.
                counter = 0;
                FormError form = new FormError();
                form.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Runs even when an exception was shown; the count is then 0.
            AppUtil.ShowInfo(string.Format(Res.ImportDataSuccess, counter));

            // Re-reading the file repeats the join, so the rows just imported now show as
            // existing.
            ReadFile();
        }

        /// <summary>
        /// Runs the same parameterized statement once per row, binding the row's values to the
        /// numbered placeholders, and commits only after every row succeeds; an exception leaves
        /// the block without a commit.
        /// </summary>
        private static void ExecuteInTransaction(SeltenoEntities model, string sql, List<object[]> rows)
        {
            using (var transaction = model.Database.BeginTransaction())
            {
                foreach (var row in rows)
                    model.Database.ExecuteSqlCommand(sql, row);

                transaction.Commit();
            }
        }
    }
}
