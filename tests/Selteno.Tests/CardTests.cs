/*
 * Drives FormCard, FormPerson and the main window against a fresh database from
 * TestEnv.NewDatabase, seeding rows with Seed and reading the saved state back with Seed.All. The
 * list returned by Ui.Run holds the messages shown, in order. Its extra arguments answer dialogs:
 * a DialogResult for confirmations, and a callback that fills a dialog opened from the main
 * window. Each main-window test clicks btPersonSearch before it reads or selects rows.
 */
using System.Linq;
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
    /// Cards and people: FormCard, FormPerson and the main window's card list.
    /// </summary>
    [Collection("Options file")]
    public class CardTests
    {
        /// <summary>
        /// Opens the card form for the given person and card, with card 0 for a new one, and types
        /// the code. It then ticks exactly the readers in access, matched by ReaderID, and unticks
        /// every other row. It returns SaveData's result so that callers can assert a refusal.
        /// </summary>
        private static bool SaveCard(long personId, long cardId, string code, params Reader[] access)
        {
            using (var form = new FormCard(personId, cardId))
            {
                form.Show();
                Ui.Get<TextBox>(form, "tbCodeValue").Text = code;
                foreach (OLVListItem item in Ui.Get<ObjectListView>(form, "olvCardAccess").Items)
                    item.Checked = access.Any(a => a.ReaderID == ((Reader)item.RowObject).ReaderID);
                return form.SaveData();
            }
        }

        [Fact]
        public void CardIsAddedForANewPersonWithReaderAccess()
        {
            TestEnv.NewDatabase();
            var reader = Seed.Reader("Wejście");
            Ui.Run(() =>
            {
                // FormPerson(0) starts a new person; the form is never shown, as its text boxes
                // are set directly before SaveData runs.
                using (var person = new FormPerson(0))
                {
                    Ui.Get<TextBox>(person, "tbLastName").Text = "Kowalski";
                    Ui.Get<TextBox>(person, "tbEmail").Text = "jan@example.com";
                    Assert.True(person.SaveData());
                }
                // Single works here because the fresh database holds only this one person.
                var personId = Seed.All<Person>().Single().PersonID;
                Assert.True(SaveCard(personId, 0, "00AB12CD34", reader));
            });
            var card = Seed.All<Card>().Single();
            Assert.Equal("00AB12CD34", card.CodeValue);
            // The new card's single access row points at the reader that was ticked.
            Assert.Equal(reader.ReaderID, Seed.All<CardInReader>().Single(c => c.CardID == card.CardID).ReaderID);
        }

        [Fact]
        public void EditedCardKeepsOnlyTheTickedReaders()
        {
            TestEnv.NewDatabase();
            var card = Seed.Card("0000000001", "Nowak");
            var first = Seed.Reader("Pierwszy");
            var second = Seed.Reader("Drugi");
            Seed.Access(card, first);
            // Only the second reader is ticked, so saving must change the code and drop the first
            // reader's access row.
            Ui.Run(() => Assert.True(SaveCard(card.PersonID, card.CardID, "0000000002", second)));
            Assert.Equal("0000000002", Seed.All<Card>().Single().CodeValue);
            // Afterwards the whole CardInReader table holds only the second reader.
            Assert.Equal(new long?[] { second.ReaderID }, Seed.All<CardInReader>().Select(c => c.ReaderID));
        }

        [Fact]
        public void CardIsRefusedForDuplicateCodeMissingPersonOrMasterCode()
        {
            TestEnv.NewDatabase();
            var card = Seed.Card("0000000001", "Nowak");
            var reader = Seed.Reader("Wejście", master1: "00000000AA");
            // There are three refusals with one message each: the code already belongs to a card,
            // person id 0 is no person, and the code equals the reader's master1 code.
            var messages = Ui.Run(() =>
            {
                Assert.False(SaveCard(card.PersonID, 0, "0000000001"));
                Assert.False(SaveCard(0, 0, "0000000002"));
                Assert.False(SaveCard(card.PersonID, 0, "00000000AA", reader));
            });
            Assert.Equal(new[] { Res.CardExists, Res.NoPersonSelected, Res.CardUsedAsMasterOrSpecial }, messages);
            // Nothing was added, so only the seeded card exists.
            Assert.Single(Seed.All<Card>());
        }

        [Fact]
        public void DeletedCardsTakeTheirPeopleWithThem()
        {
            var database = TestEnv.NewDatabase();
            var kept = Seed.Card("0000000001", "Nowak");
            Seed.Card("0000000002", "Kowalski");
            Seed.Card("0000000003", "Wiśniewski");
            Seed.Group("Biuro", kept);
            // DialogResult.Yes answers the delete confirmation, which must be the only message
            // shown.
            var messages = Ui.Run(() =>
            {
                var form = TestEnv.ShowMainForm(database);
                var cards = Ui.Get<ObjectListView>(form, "olvCards");
                Ui.Click(form, "btPersonSearch");
                // Selects every row except the kept card's, which here means two rows.
                foreach (ListViewItem item in cards.Items)
                    item.Selected = ((GroupedCard)((OLVListItem)item).RowObject).CardId != kept.CardID;
                Ui.Click(form, "btCardDelete");
                Assert.Equal(1, cards.Items.Count);
                form.Close();
            }, DialogResult.Yes);
            Assert.Equal(new[] { Res.CardDeleteConfirmMessage }, messages);
            // The deleted cards' people are gone, while the kept card's group membership remains.
            Assert.Equal(new[] { "Nowak" }, Seed.All<Person>().Select(p => p.LastName));
            Assert.Single(Seed.All<PersonInGroup>());
        }

        [Fact]
        public void PersonDataEditedFromTheMainWindowShowsInTheList()
        {
            var database = TestEnv.NewDatabase();
            Seed.Card("0000000001", "Nowak");
            Ui.Run(() =>
            {
                var form = TestEnv.ShowMainForm(database);
                var cards = Ui.Get<ObjectListView>(form, "olvCards");
                Ui.Click(form, "btPersonSearch");
                cards.SelectedIndex = 0;
                // This opens the person dialog, which the callback below fills with a new last
                // name before it presses OK.
                Ui.Click(form, "btPersonEdit");
                // The list's object carries the new name as soon as the dialog closes, with no new
                // search.
                Assert.Equal("Nowakowski", ((GroupedCard)cards.Objects.Cast<object>().Single()).LastName);
                form.Close();
            }, DialogResult.OK, dialog =>
            {
                Ui.Get<TextBox>(dialog, "tbLastName").Text = "Nowakowski";
                Ui.Click(dialog, "btOK");
            });
            Assert.Equal("Nowakowski", Seed.All<Person>().Single().LastName);
        }

        [Fact]
        public void SearchFiltersByNameCodeAndGroup()
        {
            var database = TestEnv.NewDatabase();
            var nowak = Seed.Card("00000000A1", "Nowak");
            Seed.Card("00000000B2", "Kowalski");
            Seed.Card("00000000B3", "Nowicki");
            Seed.Group("Biuro", nowak);
            Ui.Run(() =>
            {
                var form = TestEnv.ShowMainForm(database);
                var cards = Ui.Get<ObjectListView>(form, "olvCards");
                var name = Ui.Get<TextBox>(form, "tbPersonName");
                var code = Ui.Get<TextBox>(form, "tbCodeValue");
                var groups = Ui.Get<ComboBox>(form, "cmbPersonGroup");
                var outside = Ui.Get<CheckBox>(form, "cbShowNotInGroup");
                // Returns the sorted last names of the rows currently in the list.
                string[] Shown() => cards.Objects.Cast<GroupedCard>().Select(c => c.LastName).OrderBy(n => n).ToArray();

                // The lower-case "now" matches Nowak and Nowicki, so the name search ignores case.
                name.Text = "now";
                Ui.Click(form, "btPersonSearch");
                Assert.Equal(new[] { "Nowak", "Nowicki" }, Shown());

                name.Text = "";
                // The code search "B" matches the two codes containing B, which are 00000000B2 and
                // 00000000B3.
                code.Text = "B";
                Ui.Click(form, "btPersonSearch");
                Assert.Equal(new[] { "Kowalski", "Nowicki" }, Shown());

                code.Text = "";
                // Index 1 picks the seeded group, and the list is filtered at once without a
                // search click, leaving its one member.
                groups.SelectedIndex = 1;
                Assert.Equal(new[] { "Nowak" }, Shown());
                // Also showing people outside the group brings back all three.
                outside.Checked = true;
                Assert.Equal(new[] { "Kowalski", "Nowak", "Nowicki" }, Shown());

                // Clear resets the group choice to index 0 and unticks the outside box, and the
                // list shows all three again.
                Ui.Click(form, "btPersonSearchClear");
                Assert.Equal(0, groups.SelectedIndex);
                Assert.False(outside.Checked);
                Assert.Equal(3, Shown().Length);
                form.Close();
            });
        }
    }
}
