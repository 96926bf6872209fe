/*
 * Checks FormImport's CSV preview and import against fresh databases, and checks that a people
 * list exported from the main window reads back in. Preview sets the file path, runs the form's
 * private ReadFile through reflection and returns the rows shown, and only btImport commits them.
 * The "Options file" collection keeps these tests from running in parallel with any other xUnit
 * class in that collection.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;
using Selteno.View;
using Xunit;

namespace Selteno.Tests
{
    /// <summary>
    /// Import of codes from a CSV file (FormImport) and export of the main window's lists.
    /// </summary>
    [Collection("Options file")]
    public class ImportTests
    {
        /// <summary>
        /// Returns the preview rows of olvImport after reading the file; nothing is written to the
        /// database until btImport is clicked.
        /// </summary>
        private static PersonRecord[] Preview(FormImport form, string file)
        {
            Ui.Get<ToolStripTextBox>(form, "tbImportFile").Text = file;
            typeof(FormImport).GetMethod("ReadFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            return Ui.Get<ObjectListView>(form, "olvImport").Objects.Cast<PersonRecord>().ToArray();
        }

        [Fact]
        public void ImportIntoFreshDatabaseGivesEachCardItsPerson()
        {
            TestEnv.NewDatabase();
            var file = Path.GetTempFileName();
            // The file is semicolon-separated, with a header naming the code, last name and first
            // name columns.
            File.WriteAllLines(file, new[] { "Kod karty;Nazwisko;Imię", "00000000A1;Nowak;Jan", "00000000B2;Kowalski;Adam" });
            var messages = Ui.Run(() =>
            {
                using (var form = new FormImport())
                {
                    form.Show();
                    Preview(form, file);
                    Ui.Click(form, "btImport");
                }
            }, DialogResult.Yes);
            // One confirmation comes before the import, then a success message carrying the count
            // of new cards, 2 here.
            Assert.Equal(new[] { Res.ImportDataConfirmMessage, string.Format(Res.ImportDataSuccess, 2) }, messages);
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                // ToList brings the cards into memory before the interpolation runs. The display
                // name is the last and first name joined without a space, as in "NowakJan".
                Assert.Equal(new[] { "00000000A1 Nowak Jan NowakJan", "00000000B2 Kowalski Adam KowalskiAdam" },
                    context.Cards.OrderBy(c => c.CodeValue).ToList().Select(c => $"{c.CodeValue} {c.Person.LastName} {c.Person.FirstName} {c.Person.DisplayName}"));
            }
        }

        [Fact]
        public void ExistingCodesAreMarkedAndOnlyNewOnesImported()
        {
            TestEnv.NewDatabase();
            Seed.Card("00000000A1", "Nowak", "Jan");
            var file = Path.GetTempFileName();
            // This file is comma-separated, with quoted headers and a different column order from
            // the first test, yet Nowak's code is still matched, so the columns are placed by
            // their header names.
            File.WriteAllLines(file, new[] { "\"Nazwisko\",\"Imię\",\"Kod karty\"", "Nowak,Jan,00000000A1", "Kowalski,Adam,00000000B2" });
            var messages = Ui.Run(() =>
            {
                using (var form = new FormImport())
                {
                    form.Show();
                    var preview = Preview(form, file);
                    // The seeded code is marked as existing, together with its owner's name, and
                    // the new code is not.
                    Assert.Equal(new[] { true, false }, preview.Select(r => r.Exists));
                    Assert.Equal("Nowak Jan", preview[0].ExistedPersonName);
                    Ui.Click(form, "btImport");
                    // After the import every row is marked as existing, the new one included.
                    Assert.All(Ui.Get<ObjectListView>(form, "olvImport").Objects.Cast<PersonRecord>(), r => Assert.True(r.Exists));
                }
            }, DialogResult.Yes);
            Assert.Equal(string.Format(Res.ImportDataSuccess, 1), messages.Last());
            // Only B2 was added, which gives two cards in all.
            Assert.Equal(2, Seed.All<Card>().Length);
        }

        [Fact]
        public void ExportedPeopleListImportsAgain()
        {
            var database = TestEnv.NewDatabase();
            Seed.Card("00000000A1", "Nowak", "Jan");
            Seed.Card("00000000B2", "Kowalski", "Adam");
            var file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".csv");
            Ui.Run(() =>
            {
                var form = TestEnv.ShowMainForm(database);
                Ui.Click(form, "btPersonSearch");
                Ui.Click(form, "miExportPeople");
                form.Close();
            }, DialogResult.OK, dialog => Ui.ChooseFile(dialog, file));
            // The export adds a display-name column to the three columns the import reads.
            Assert.Equal("Kod karty;Nazwisko;Imię;Nazwa wyświetlana", File.ReadLines(file).First());

            // The same exported file is then imported into an empty database.
            TestEnv.NewDatabase();
            var messages = Ui.Run(() =>
            {
                using (var form = new FormImport())
                {
                    form.Show();
                    Assert.Equal(new[] { "00000000A1", "00000000B2" }, Preview(form, file).Select(r => r.CodeValue).OrderBy(c => c));
                    Ui.Click(form, "btImport");
                }
            }, DialogResult.Yes);
            Assert.Equal(string.Format(Res.ImportDataSuccess, 2), messages.Last());
        }
    }
}
