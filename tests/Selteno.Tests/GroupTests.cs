/*
 * Drives FormPersonGroup through the shared Ui helpers and checks both the window's lists and the
 * rows Seed reads back from a fresh database. The first test takes one group from creation through
 * renaming to deletion, and the dialog callback gives each name dialog the next name in turn. The
 * second test moves people between the no-group row and a group, then grants a reader's access to
 * the group's members and takes it back. Both tests compare the messages Ui.Run returns with
 * resource texts, so any extra or missing confirmation fails the test.
 */
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Data;
using Selteno.Resources;
using Selteno.View;
using Xunit;

namespace Selteno.Tests
{
    /// <summary>
    /// Groups (FormPersonGroup): groups, their people and their readers.
    /// </summary>
    public class GroupTests
    {
        /// <summary>
        /// Sets Selected on every item, so items that don't match are deselected and each call
        /// replaces the whole selection rather than adding to it.
        /// </summary>
        private static void Select(ObjectListView list, System.Func<object, bool> which)
        {
            foreach (OLVListItem item in list.Items)
                item.Selected = which(item.RowObject);
        }

        private static void ClickDropDown(ToolStripMenuItem menu, string text)
        {
            // Single throws unless exactly one drop-down item has this text, so a duplicated or
            // missing group or reader name fails here.
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        [Fact]
        public void GroupIsAddedRenamedAndDeleted()
        {
            TestEnv.NewDatabase();
            var names = new[] { "Biuro", "Magazyn" };
            // Counts the name dialogs answered and also indexes names, so the first dialog gets
            // "Biuro" and the second "Magazyn".
            var answered = 0;
            var messages = Ui.Run(() =>
            {
                // The groups window is opened from the main window, whose cursor it sets.
                Program.MainForm = new FormMain();
                using (var form = new FormPersonGroup())
                {
                    form.Show();
                    var groups = Ui.Get<ObjectListView>(form, "olvPersonGroup");
                    Ui.Click(form, "btPersonGroupAdd");
                    // The list starts with the no-group row under Res.NoGroupName, which is not a
                    // stored group: the database check below finds only one group.
                    Assert.Equal(new[] { Res.NoGroupName, "Biuro" }, groups.Objects.Cast<PersonGroup>().Select(g => g.PersonGroupName));

                    // A double-click beside the groups, with none selected, renames nothing.
                    var doubleClick = typeof(FormPersonGroup).GetMethod("olvPersonGroup_DoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Select(groups, g => false);
                    // The handler is private, so it is called through reflection with the list as
                    // sender; answered still being 1 shows that no name dialog opened.
                    doubleClick.Invoke(form, new object[] { groups, System.EventArgs.Empty });
                    Assert.Equal(1, answered);

                    Select(groups, g => ((PersonGroup)g).PersonGroupName == "Biuro");
                    doubleClick.Invoke(form, new object[] { groups, System.EventArgs.Empty });
                    // Single also proves the rename changed the existing row rather than adding a
                    // second group.
                    Assert.Equal("Magazyn", Seed.All<PersonGroup>().Single().PersonGroupName);

                    Select(groups, g => ((PersonGroup)g).PersonGroupName == "Magazyn");
                    // The delete confirmation is answered Yes by Ui.Run, after which only the
                    // no-group row remains in the list.
                    Ui.Click(form, "btPersonGroupDelete");
                    Assert.Single(groups.Objects.Cast<PersonGroup>());
                }
            }, DialogResult.Yes, dialog =>
            {
                // The dialog's name box gets the next name, and OK confirms it.
                Ui.Get<TextBox>(dialog, "tbPersonGroupName").Text = names[answered++];
                Ui.Click(dialog, "btOK");
            });
            // Only the delete confirmation appears, because adding and renaming go through the
            // name dialog instead of a message box.
            Assert.Equal(new[] { Res.PersonGroupDeleteConfirmMessage }, messages);
            Assert.Empty(Seed.All<PersonGroup>());
        }

        [Fact]
        public void PeopleAreListedAddedAndRemovedAndTheGroupGetsReaderAccess()
        {
            TestEnv.NewDatabase();
            var nowak = Seed.Card("0000000001", "Nowak");
            var kowalski = Seed.Card("0000000002", "Kowalski");
            Seed.Card("0000000003", "Wiśniewski");
            var reader = Seed.Reader("Wejście");
            var office = Seed.Group("Biuro", nowak);
            Seed.Group("Magazyn");
            var messages = Ui.Run(() =>
            {
                using (var form = new FormPersonGroup())
                {
                    form.Show();
                    var groups = Ui.Get<ObjectListView>(form, "olvPersonGroup");
                    var people = Ui.Get<ObjectListView>(form, "olvPeople");
                    // Gives the sorted last names of the listed people, so the assertions don't
                    // depend on the list's own order.
                    string[] Listed() => people.Objects.Cast<Person>().Select(p => p.LastName).OrderBy(n => n).ToArray();

                    // The no-group row lists everyone outside every group: Nowak is in Biuro, so
                    // Kowalski and Wiśniewski remain.
                    Select(groups, g => ((PersonGroup)g).PersonGroupID == Res.NoGroupId);
                    Assert.Equal(new[] { "Kowalski", "Wiśniewski" }, Listed());
                    Select(people, p => ((Person)p).LastName == "Kowalski");
                    ClickDropDown(Ui.Get<ToolStripMenuItem>(form, "miAddToGroup"), "Biuro");
                    Assert.Equal(new[] { "Wiśniewski" }, Listed());

                    Select(groups, g => ((PersonGroup)g).PersonGroupID == office.PersonGroupID);
                    Assert.Equal(new[] { "Kowalski", "Nowak" }, Listed());
                    ClickDropDown(Ui.Get<ToolStripMenuItem>(form, "miAddDevices"), "Wejście");
                    // Granting Wejście to Biuro adds one card-reader row per member, so Kowalski
                    // and Nowak give 2.
                    Assert.Equal(2, Seed.All<CardInReader>().Count(c => c.ReaderID == reader.ReaderID));

                    Select(people, p => ((Person)p).LastName == "Nowak");
                    Ui.Click(form, "miRemoveFromGroup");
                    Assert.Equal(new[] { "Kowalski" }, Listed());
                    ClickDropDown(Ui.Get<ToolStripMenuItem>(form, "miRemoveDevices"), "Wejście");
                }
            }, DialogResult.Yes);
            // Each access change asks for confirmation with the reader's name in the text, while
            // removing a person from the group asks nothing.
            Assert.Equal(new[] { string.Format(Res.PersonGroupAddAccessConfirmMessage, "Wejście"), string.Format(Res.PersonGroupRemoveAccessConfirmMessage, "Wejście") }, messages);
            // Nowak left the group before the access was taken back, so his card keeps it.
            Assert.Equal(new[] { nowak.CardID }, Seed.All<CardInReader>().Select(c => c.CardID.Value));
            // After these moves the membership table holds only Kowalski for Biuro.
            Assert.Equal(new[] { kowalski.PersonID }, Seed.All<PersonInGroup>().Where(g => g.PersonGroupID == office.PersonGroupID).Select(g => g.PersonID));
        }
    }
}
