/*
 * Manages person groups in two lists: the groups on the left, with an extra in-memory "no group"
 * entry, and the people of the selected group on the right. Each action opens a short-lived
 * SeltenoEntities context on Program.SeltenoConnString, runs LINQ queries or raw SQL, then reloads
 * a list. Changing the group selection runs ListPeopleInGroup, which refills the people list and
 * rebuilds the menu items that carry target group or reader IDs in their Tag. The click handlers
 * for those items read both that Tag and the current group selection. Errors are shown in
 * FormError instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormPersonGroup : Form
    {
        public FormPersonGroup()
        {
            InitializeComponent();
            // LoadData fills olvPersonGroup, so it has to run after InitializeComponent has
            // created that control.
            LoadData();
        }

        /// <summary>
        /// Reads every stored group and adds the pseudo group, which exists only in this list. If
        /// loading fails, the error is shown and the list keeps its previous contents.
        /// </summary>
        public void LoadData()
        {
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var personGroupList = context.PersonGroups.ToList();
                    // ListPeopleInGroup recognises this entry only by Res.NoGroupId and treats it
                    // as "people without any membership".
                    personGroupList.Add(new PersonGroup { PersonGroupID = Res.NoGroupId, PersonGroupName = Res.NoGroupName });
                    // Sorting by ID places the pseudo entry according to where Res.NoGroupId falls
                    // among the stored IDs.
                    olvPersonGroup.SetObjects(personGroupList.OrderBy(g => g.PersonGroupID));
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
        }

        /// <summary>
        /// With UseCellFormatEvents on, ObjectListView raises FormatCell for each cell of the row,
        /// which olvPersonGroup_FormatCell receives.
        /// </summary>
        private void olvPersonGroup_FormatRow(object sender, FormatRowEventArgs e)
        {
            e.UseCellFormatEvents = true;
        }

        private void olvPersonGroup_FormatCell(object sender, FormatCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the edit dialog and inserts a group only on OK. The group's ID is left unset here,
        /// so the stored row gets its ID from the database.
        /// </summary>
        private void btPersonGroupAdd_Click(object sender, EventArgs e)
        {
            using (var f = new FormPersonGroupEdit())
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;

                var groupName = f.PersonGroupName;
                try
                {
                    using (var context = new SeltenoEntities(Program.SeltenoConnString))
                    {
                        context.PersonGroups.Add(new PersonGroup { PersonGroupName = groupName });
                        context.SaveChanges();
                    }

                    // Reloading shows the new group with its stored ID.
                    this.LoadData();
                }
                catch (Exception ex)
                {
                    var frmError = new FormError();
                    frmError.ShowDialog(ex);
                }
            }
        }

        /// <summary>
        /// Runs only with a selected group and after a Yes answer. It shows the wait cursor on
        /// Program.MainForm rather than on this form.
        /// </summary>
        private void btPersonGroupDelete_Click(object sender, EventArgs e)
        {
            if (olvPersonGroup.SelectedObjects.Count == 0)
                return;

            if (AppUtil.ShowConfirm(Res.PersonGroupDeleteConfirmMessage) != DialogResult.Yes)
                return;

            var id = (olvPersonGroup.SelectedObject as PersonGroup).PersonGroupID;

            Program.MainForm.Cursor = Cursors.WaitCursor;
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var sql = "DELETE FROM PersonInGroup WHERE PersonGroupID = {0};";
                    if (!String.IsNullOrEmpty(sql))
                    {
                        // ExecuteSqlCommand sends each {0} placeholder as a command parameter.
                        // Memberships are deleted before the group row, so no PersonInGroup row is
                        // left pointing at the removed group.
                        context.Database.ExecuteSqlCommand(sql, id);

                        sql = "DELETE FROM PersonGroup WHERE PersonGroupID = {0};";
                        if (!String.IsNullOrEmpty(sql))
                        {
                            context.Database.ExecuteSqlCommand(sql, id);
                        }

                        context.SaveChanges();
                    }

                    // Rebuilds the group list the same way LoadData does, but inside the
                    // still-open context.
                    var personGroupList = context.PersonGroups.ToList();
                    personGroupList.Add(new PersonGroup { PersonGroupID = Res.NoGroupId, PersonGroupName = Res.NoGroupName });
                    olvPersonGroup.SetObjects(personGroupList.OrderBy(g => g.PersonGroupID));
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
            finally
            {
                // Runs on success and on error, so the main form never keeps the wait cursor.
                Program.MainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Renames the selected group with the name typed into the edit dialog.
        /// </summary>
        private void olvPersonGroup_DoubleClick(object sender, EventArgs e)
        {
            // A double-click beside the groups leaves none selected: nothing to rename.
            var groupId = (olvPersonGroup.SelectedObject as PersonGroup)?.PersonGroupID;
            if (groupId == null)
                return;

            using (var f = new FormPersonGroupEdit())
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;

                var groupName = f.PersonGroupName;
                try
                {
                    using (var context = new SeltenoEntities(Program.SeltenoConnString))
                    {
                        // If no stored row has this ID, nothing is changed and SaveChanges has
                        // nothing to write, but the list is still reloaded.
                        var current = context.PersonGroups.FirstOrDefault(g => g.PersonGroupID == groupId);
                        if (current != null)
                        {
                            current.PersonGroupName = groupName;
                            context.PersonGroups.Attach(current);
                            // Marking the entry Modified makes SaveChanges update every column of
                            // the row, not only the name.
                            context.Entry(current).State = EntityState.Modified;
                        }
                        context.SaveChanges();
                    }

                    this.LoadData();
                }
                catch (Exception ex)
                {
                    var frmError = new FormError();
                    frmError.ShowDialog(ex);
                }
            }
        }

        /// <summary>
        /// Every change of group selection refills the people list and the dependent menus.
        /// </summary>
        private void olvPersonGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListPeopleInGroup();
        }

        /// <summary>
        /// Works only when exactly one group is selected. On deselection it returns early, and the
        /// people list and menus keep their previous contents. It rebuilds the reader menus, the
        /// people list, the add-to-group menu and the enabled state of the remove item.
        /// </summary>
        private void ListPeopleInGroup()
        {
            if (olvPersonGroup.SelectedObjects.Count != 1)
                return;

            Cursor = Cursors.WaitCursor;
            var personGroupId = (olvPersonGroup.SelectedObject as PersonGroup).PersonGroupID;

            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {

                    // The reader menus are cleared and then filled only for a stored group, so for
                    // the pseudo group they stay empty.
                    miAddDevices.DropDownItems.Clear();
                    miRemoveDevices.DropDownItems.Clear();

                    List<Person> personList;
                    List<PersonGroup> personGroupList;

                    if (personGroupId == Res.NoGroupId)
                    {
                        // The pseudo group shows people with no membership row at all. With people
                        // 1, 2 and 3 and memberships (1,A), (1,B) and (3,A), personIdList is
                        // {1,3}, so only person 2 is listed. All people are loaded into memory
                        // before filtering.
                        var personIdList = context.PersonInGroups.Select(x => x.PersonID).Distinct().ToList();

                        personList = context.People.ToList().Where(p => !personIdList.Contains(p.PersonID)).ToList();
                        personGroupList = context.PersonGroups.ToList();
                    }
                    else
                    {
                        // Each reader gets two items, one under add and one under remove, each
                        // tagged with its ReaderID. Their handlers cast that Tag back to long.
                        foreach (Reader r in context.Readers.ToList())
                        {
                            var im = new ToolStripMenuItem(r.ReaderName) { Tag = r.ReaderID };
                            im.Click += miAddDevice_Click;
                            miAddDevices.DropDownItems.Add(im);

                            im = new ToolStripMenuItem(r.ReaderName) { Tag = r.ReaderID };
                            im.Click += miRemoveDevice_Click;
                            miRemoveDevices.DropDownItems.Add(im);
                        }

                        var personIdList = context.PersonInGroups.Where(g => g.PersonGroupID == personGroupId).Select(x => x.PersonID).ToList();
                        personList = context.People.ToList().Where(p => personIdList.Contains(p.PersonID)).ToList();

                        // Adding offers every other stored group. A person may belong to several
                        // groups, so this adds a membership and does not move the person.
                        personGroupList = context.PersonGroups.Where(g => g.PersonGroupID != personGroupId).ToList();
                    }

                    olvPeople.SetObjects(personList);
                    // The new list starts with nothing selected, so the select-all header checkbox
                    // is reset to match.
                    olcLastName.HeaderCheckState = CheckState.Unchecked;

                    miAddToGroup.DropDownItems.Clear();
                    foreach (var group in personGroupList)
                    {
                        var im = new ToolStripMenuItem(group.PersonGroupName) { Tag = group.PersonGroupID };
                        im.Click += miAddToGroup_Click;
                        miAddToGroup.DropDownItems.Add(im);
                    }

                    // The pseudo group has no PersonInGroup rows to delete from, so removal is
                    // disabled for it.
                    miRemoveFromGroup.Enabled = personGroupId != Res.NoGroupId;
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the selected people to the group whose ID is in the clicked item's Tag. The group
        /// is set when ListPeopleInGroup builds the menu.
        /// </summary>
        private void miAddToGroup_Click(object sender, EventArgs e)
        {
            var personGroupId = (long)((ToolStripMenuItem)sender).Tag;

            try
            {
                Cursor = Cursors.WaitCursor;
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var personIdList = olvPeople.SelectedObjects.Cast<Person>().Select(s => s.PersonID).ToList();
                    var linkList = context.PersonInGroups.Where(g => g.PersonGroupID == personGroupId).Select(p => p.PersonID).ToList();

                    // Skips people already in the target group. With 5, 7 and 9 selected and 7
                    // already a member, two INSERT statements are built, for 5 and 9, joined into
                    // one batch.
                    var sql = personIdList.Except(linkList).Aggregate("", (current, personId) => 
                        current + String.Format("\r\nINSERT INTO PersonInGroup (PersonID, PersonGroupID)" +
                                    "\r\nVALUES ({0}, {1});", personId, personGroupId));
                    // The batch is empty when every selected person is already a member, and then
                    // nothing is sent.
                    if (!String.IsNullOrEmpty(sql))
                    {
                        context.Database.ExecuteSqlCommand(sql);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
            finally
            {
                // Runs in finally, so the lists reflect the database even after a failed insert.
                // ListPeopleInGroup sets and resets the cursor itself.
                ListPeopleInGroup();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the selected people from the one selected group. It does nothing when no person
        /// is selected.
        /// </summary>
        private void miRemoveFromGroup_Click(object sender, EventArgs e)
        {
            if (olvPersonGroup.SelectedObjects.Count != 1) 
                return;

            if (olvPeople.SelectedObjects.Count == 0)
                return;

            this.Cursor = Cursors.WaitCursor;

            var personGroupId = (olvPersonGroup.SelectedObject as PersonGroup).PersonGroupID;
            var personIdList = olvPeople.SelectedObjects.Cast<Person>().Select(s => s.PersonID).ToList();
            // The person IDs are joined with Res.Comma and written into the IN list, while the
            // group ID goes in as parameter {0}.
            var personIdStr = String.Join(Res.Comma.ToString(), personIdList);

            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var sql = "DELETE FROM PersonInGroup WHERE PersonGroupID = {0} " +
                              String.Format("AND PersonID IN ({0});", personIdStr);
                    if (!String.IsNullOrEmpty(sql))
                    {
                        context.Database.ExecuteSqlCommand(sql, personGroupId);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Runs after the finally block, so the list is refreshed whether or not the delete
            // succeeded.
            ListPeopleInGroup();
        }

        private void miAddDevice_Click(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item's Text, so the reader name appears in the
            // confirmation message.
            if (AppUtil.ShowConfirm(String.Format(Res.PersonGroupAddAccessConfirmMessage, 
                sender)) != DialogResult.Yes)
                return;

            this.Cursor = Cursors.WaitCursor;

            var grpId = (olvPersonGroup.SelectedObject as PersonGroup).PersonGroupID;
            var readerId = (long)((ToolStripMenuItem) sender).Tag;
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Existing links between this reader and the members' cards are removed first,
                    // so the insert below does not duplicate them.
                    var sql = "DELETE FROM CardInReader WHERE ReaderID = {0} " +
                              "AND CardID IN (SELECT CardID FROM Card WHERE PersonID IN " +
                              "(SELECT PersonID FROM PersonInGroup WHERE PersonGroupID = {1})" + ");";
                    if (!String.IsNullOrEmpty(sql))
                    {
                        context.Database.ExecuteSqlCommand(sql, readerId, grpId);
                        context.SaveChanges();
                    }

                    // Adds one link per card of each member: a person with two cards gets two
                    // rows, and a person with no card gets none. {0} is the reader and {1} is the
                    // group.
                    sql = "INSERT INTO CardInReader (ReaderID, CardID) " + 
                          "SELECT {0}, C.CardID " +
                          "FROM Card C INNER JOIN PersonInGroup P ON C.PersonID = P.PersonID " +
                          "WHERE P.PersonGroupID = {1}";
                    if (!String.IsNullOrEmpty(sql))
                    {
                        context.Database.ExecuteSqlCommand(sql, readerId, grpId);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the reader from every card owned by a member of the selected group. Rows are
        /// matched by card and reader only, so links that came from another group are removed as
        /// well.
        /// </summary>
        private void miRemoveDevice_Click(object sender, EventArgs e)
        {
            if (AppUtil.ShowConfirm(String.Format(Res.PersonGroupRemoveAccessConfirmMessage,
                sender)) != DialogResult.Yes)
                return;

            this.Cursor = Cursors.WaitCursor;

            var grpId = (olvPersonGroup.SelectedObject as PersonGroup).PersonGroupID;
            var readerId = (long)((ToolStripMenuItem)sender).Tag;
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var sql = "DELETE FROM CardInReader WHERE ReaderID = {0} " +
                              "AND CardID IN (SELECT CardID FROM Card WHERE PersonID IN " +
                              "(SELECT PersonID FROM PersonInGroup WHERE PersonGroupID = {1})" + ");";
                    if (!String.IsNullOrEmpty(sql))
                    {
                        context.Database.ExecuteSqlCommand(sql, readerId, grpId);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                var f = new FormError();
                f.ShowDialog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The header checkbox on the last-name column selects or deselects all rows instead of
        /// checking them, because the bulk actions read SelectedObjects. The indeterminate state
        /// changes nothing.
        /// </summary>
        private void olvPeople_HeaderCheckBoxChanging(object sender, HeaderCheckBoxChangingEventArgs e)
        {
            switch (e.NewCheckState)
            {
                case CheckState.Checked:
                    olvPeople.SelectAll();
                    break;
                case CheckState.Unchecked:
                    olvPeople.DeselectAll();
                    break;
            }
        }
    }
}
