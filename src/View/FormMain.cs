/*
 * The main window of the application. On load it reads the options file, checks the database named
 * in the options, fills the filter lists and the reader list, and then sets up and starts the
 * background reader controller. That order matters: options before the database, a working
 * database before any list, and the reader list before the controller setup walks it. Cards are
 * found with an Entity Framework query built from the filter controls, while reader rows get their
 * connection state from `Program.MainController.ConnectedReaderList` on each timer tick. The
 * public `RegisterEvent` stores reported reader events, refreshes the event list and can send an
 * email. The state shared across methods is `AppOptions`, `Program.SeltenoConnString`,
 * `ModbusCommon.WriteReadSleepTime` and `_databaseOk`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Result of the last connection check in `ManageDbConnection`. The load handler and the
        /// options handler stop before loading any list while it is false.
        /// </summary>
        private bool _databaseOk;

        /// <summary>
        /// Runs the designer setup first, so the columns exist before `ListViewInitialize`
        /// configures them.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // These labels are static members of the list view library, so setting them here
            // changes the filter menus and cluster labels of every `ObjectListView` in the
            // process, not only the ones on this form.
            FilterMenuBuilder.APPLY_LABEL = Res.FilterApplyLabel;
            FilterMenuBuilder.CLEAR_ALL_FILTERS_LABEL = Res.FilterClearAllFiltersLabel;
            FilterMenuBuilder.FILTERING_LABEL = Res.FilterFilteringLabel;
            FilterMenuBuilder.SELECT_ALL_LABEL = Res.FilterSelectAllLabel;
            ClusteringStrategy.NULL_LABEL = Res.FilterNullLabel;
            ClusteringStrategy.EMPTY_LABEL = Res.FilterEmptyLabel;
            ClusteringStrategy.DefaultDisplayLabelFormatSingular = Res.FilterFormatSingularLabel;
            ClusteringStrategy.DefaultDisplayLabelFormatPlural = Res.FilterFormatPluralLabel;
            // Runs in the constructor, so the getter and renderer for the connection column are in
            // place before `LoadReaders` first calls `SetObjects` during Load.
            ListViewInitialize();
        }

        #region Properties

        /// <summary>
        /// Created by `ManageAppOptions` and replaced by the instance handed back from
        /// `FormOptions` after each options dialog. Every option flag read in this form comes from
        /// it.
        /// </summary>
        public ApplicationOptions AppOptions { get; set; }
        /// <summary>
        /// Filled by `LoadReaders` from the `Readers` table each time the reader list is reloaded.
        /// </summary>
        public List<Reader> Readers { get; set; }

        #endregion Properties

        #region Events

        /// <summary>
        /// The steps run in a fixed order: options, then database, then lists, then controller
        /// flags, then activation. The controller is switched on only after its flags are set.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // aplication options
            ManageAppOptions();
            // database
            ManageDbConnection();
            // With no working connection, no list is queried and `Program.MainController.Active`
            // is never set, so the controller stays off.
            if (!_databaseOk) return;
            // main compoments
            LoadLists();
            // `ManageReaderController` walks `olvReaders.Objects`, so it must come after
            // `LoadLists`, which fills the reader list through `LoadReaders`.
            ManageReaderController();
            // controller started (calls Program.MainController.Execute())
            Program.MainController.Active = true;
        }

        #endregion Events

        #region Controls

        #region Common

        /// <summary>
        /// Initialize <see cref="ObjectListView"/> columns.
        /// </summary>
        /// <remarks>
        /// Must be before populating the list view and must not be inside InitializeComponents() method.
        /// </remarks>
        private void ListViewInitialize()
        {
            // The designer leaves this column's `AspectName` empty, so its value comes only from
            // this getter, which returns the reader's `IsConnected` flag.
            olcIsConnected.AspectGetter = row => ((Reader)row).IsConnected;
            // The renderer takes value/image pairs: `true` draws the check-box image and `false`
            // maps to no image, so disconnected rows show an empty cell.
            olcIsConnected.Renderer = new MappedImageRenderer(true, Properties.Resources.check_box,false, null);
        }

        #region Configuration

        /// <summary>
        /// Loads the options from the options file in the application folder, then copies the
        /// Modbus write/read sleep value into the static `ModbusCommon` setting.
        /// </summary>
        private void ManageAppOptions()
        {
            try
            {
                AppOptions = new ApplicationOptions
                {
                    DisplayName = Res.Options,
                    OptionFilePath = Path.Combine(Res.AppFolder, Res.OptionFile)
                };
                AppOptions.Load();
                // The option stores a value to match against the `Index` of an entry in its
                // `OptionList`. The text of the matching entry's `Value` is parsed with
                // `int.Parse`. A non-numeric text throws a `FormatException`, which the `catch`
                // below does not handle.
                var sleepTimeOption = AppOptions.FindOption(AppUtil.AppOption.ModbusWriteReadSleepTime);
                ModbusCommon.WriteReadSleepTime =
                    int.Parse(sleepTimeOption.OptionList.FirstOrDefault(x => x.Value.Index == sleepTimeOption.Value).Value.ToString());
            }
            catch (FileNotFoundException ex)
            {
                // Only a missing options file is handled here. Defaults are applied and written
                // out, so the next start finds the file. In this path `WriteReadSleepTime` is not
                // set and keeps whatever value `ModbusCommon` already holds.
                AppOptions.SetDefault();
                AppOptions.Save();
            }
        }

        #endregion Configuration

        #region Database connection

        /// <summary>
        /// Builds the Entity Framework connection string from the `DatabasePath` option and tests
        /// it. If the test fails, it shows an error and opens the options dialog on the database
        /// page. If the user confirms a different path, the method calls itself again. This repeats
        /// until a path works, or until the dialog is cancelled or closed with the same path, which
        /// leaves `_databaseOk` false.
        /// </summary>
        private void ManageDbConnection()
        {
            var connectionStringBuilder = DataUtil.GetEntitiesConnection(AppOptions.FindOption(AppUtil.AppOption.DatabasePath).Value);
            // The string is stored before it is tested, so `Program.SeltenoConnString` always
            // holds the current path, even when the database cannot be reached.
            Program.SeltenoConnString = connectionStringBuilder.ConnectionString;
            _databaseOk = ValidateDbConnection(connectionStringBuilder.ConnectionString);
            if (_databaseOk)
            {
                Program.SeltenoConnString = connectionStringBuilder.ConnectionString;
                return;
            }
            else
            {
                AppUtil.ShowError(Res.DatabaseNotConnected);
                var dbPath = AppOptions.FindOption(AppUtil.AppOption.DatabasePath).Value;
                using (var frmOptions = new FormOptions())
                {
                    frmOptions.AppOptions = AppOptions;
                    if (frmOptions.ShowDialog(AppUtil.AppOption.Database) == DialogResult.OK)
                    {
                        AppOptions = frmOptions.AppOptions;
                        // The comparison uses the path captured before the dialog opened. Only a
                        // changed path starts another attempt, so pressing OK without a change
                        // ends the loop while still disconnected.
                        if (AppOptions.FindOption(AppUtil.AppOption.DatabasePath).Value != dbPath)
                        {
                            ManageDbConnection();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a context on the given string and counts the `Readers` rows. An exception thrown
        /// by the count query becomes -1. The context itself is created outside the `try`, so
        /// errors raised while constructing it propagate to the caller.
        /// </summary>
        public bool ValidateDbConnection(string connString)
        {
            int count;
            using (var context = new SeltenoEntities(connString))
            {
                try
                {
                    count = context.Readers.Count();
                }
                catch (Exception)
                {
                    count = -1;
                }
            }
            // An empty but reachable `Readers` table gives a count of 0, which still counts as a
            // working database.
            return (count >= 0);
        }

        #endregion Database connection

        #region LoadData

        /// <summary>
        /// Fills the event filter combos and the person-group combo, then reloads the readers. Any
        /// exception is shown in `FormError`, and the lists keep whatever they held before.
        /// </summary>
        private void LoadLists()
        {
            try
            {
                // events period
                cmbEventPeriod.Items.Clear();
                // Items are added in `Enum.GetValues` order, so each combo index equals that enum
                // value's position. `LoadEvents` depends on this to map `SelectedIndex` back to
                // the enum. Each dictionary must therefore contain an entry for every enum value.
                foreach (EventUtil.EventPeriodFilter item in Enum.GetValues(typeof(EventUtil.EventPeriodFilter)))
                {
                    cmbEventPeriod.Items.Add(EventUtil.EventPeriodFilterDict[item]);
                }
                cmbEventPeriod.SelectedIndex = 0;
                // events people codes
                cmbEventPeopleCodes.Items.Clear();
                foreach (EventUtil.EventPeopleCodesFilter item in Enum.GetValues(typeof(EventUtil.EventPeopleCodesFilter)))
                {
                    cmbEventPeopleCodes.Items.Add(EventUtil.EventPeopleCodesFilterDict[item]);
                }
                cmbEventPeopleCodes.SelectedIndex = 0;
                
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // pesonGroups
                    cmbPersonGroup.Items.Clear();
                    // Index 0 is always the "all groups" entry with value 0. `SearchPerson` treats
                    // `SelectedIndex == 0` as having no group filter.
                    cmbPersonGroup.Items.Add(new CheckListBoxItem(0, Res.AllPersonGroups));
                    foreach (var item in context.PersonGroups)
                    {
                        cmbPersonGroup.Items.Add(new CheckListBoxItem(item.PersonGroupID, item.PersonGroupName));
                    }
                    // Clearing the items leaves no selection, so setting index 0 here raises
                    // `cmbPersonGroup_SelectedIndexChanged` with the combo as sender. That means
                    // every `LoadLists` call also runs a card search.
                    cmbPersonGroup.SelectedIndex = 0;
                }
                // readers
                LoadReaders();
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
        }

        /// <summary>
        /// Reads all readers into the `Readers` property and, through a second query, into the
        /// reader list view. Both queries use one context.
        /// </summary>
        private void LoadReaders()
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                Readers = context.Readers.ToList();
                olvReaders.SetObjects(context.Readers.ToList());
            }
        }

        #endregion LoadData

        #region ReaderController

        /// <summary>
        /// Applies the reader-related options: the visibility and state of the auto-refresh button,
        /// the controller's flag bits, and the connection timer.
        /// </summary>
        private void ManageReaderController()
        {
            // The online-read button is shown only when event checking is on. Its checked state is
            // restored from the saved `AutoLoadEvents` option.
            btAutoRefresh.Visible = AppOptions.FindOption(AppUtil.AppOption.CheckEvents).GetValueBool();
            btAutoRefresh.Checked = AppOptions.FindOption(AppUtil.AppOption.AutoLoadEvents).GetValueBool();
            // Called with a null sender, so the handler only sets the enabled state of the toolbar
            // items and the image. It does not write the option back or save the file.
            btAutoRefresh_Click(null, null);

            var checkReaders = AppOptions.FindOption(AppUtil.AppOption.CheckConnectedReaders).GetValueBool();
            var checkEvents = AppOptions.FindOption(AppUtil.AppOption.CheckEvents).GetValueBool();

            // The flags start again from `Reset` and then gain bits, so a bit from an earlier
            // options run does not linger. For example, with both options on, the value becomes
            // `Reset | ConnectedReadersFlag | EventsFlag`.
            Program.MainController.ControllerFlag = ReaderControllerFlag.Reset;
            if (checkReaders)
                Program.MainController.ControllerFlag |= ReaderControllerFlag.ConnectedReadersFlag;
            if (checkEvents)
                Program.MainController.ControllerFlag |= ReaderControllerFlag.EventsFlag;

            // The connection timer runs only when connected readers are checked. When it is off,
            // nothing here re-enables the reader buttons, so they are disabled and every row is
            // shown as disconnected with an empty port.
            timConnected.Enabled = checkReaders;
            if (!timConnected.Enabled)
            {
                btLockTrigger.Enabled = false;
                btSendAllData.Enabled = false;
                btReadCard.Enabled = false;
                foreach (Reader item in olvReaders.Objects)
                {
                    item.IsConnected = false;
                    item.ComPort = "";
                    olvReaders.RefreshObject(item);
                }
            }
        }

        #endregion ReaderController

        #endregion Common
        /*---------------------------------------------------------------------------------------------------------*/
        #region Person and Card filter

        #region searchControlsEvents
        private void SearchPerson()
        {
            // Builds a query over `Cards` that includes each card's person and that person's group
            // memberships. Each non-empty text box narrows it with a case-insensitive "contains"
            // test made by upper-casing both sides. The query is translated to SQL and runs only
            // at `ToList`, while the context is still open. Any error is shown in `FormError`.
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var p = context.Cards.Include(c => c.Person.PersonInGroups);
                    if (tbPersonName.Text != "")
                    {
                        // The name text can match either the last name or the first name. For
                        // example, "ab" matches a last name "Xaby" or a first name "Abel".
                        p = p.Where(c => (c.Person.LastName.ToUpper().Contains(tbPersonName.Text.ToUpper()) ||
                                          c.Person.FirstName.ToUpper().Contains(tbPersonName.Text.ToUpper())));
                    }
                    if (tbCodeValue.Text != "")
                    {
                        // The designer forces this box to upper case and limits it to 10
                        // characters, and `tbCodeValue_KeyPress` allows only hex characters. The
                        // upper-casing here covers values that do not arrive by typing.
                        p = p.Where(c => c.CodeValue.ToUpper().Contains(tbCodeValue.Text.ToUpper()));
                    }
                    if (cmbPersonGroup.SelectedIndex == 0)
                    {
                        // The group column is hidden and rebuilt before `SetObjects`, so
                        // `olvCards_FormatRow` sees the new visibility when it colours the new
                        // rows.
                        olcPersonGroupName.IsVisible = false;
                        olvCards.RebuildColumns();
                        var stream = p.Select(s => new GroupedCard
                                                    {
                                                        CardId = s.CardID,
                                                        CodeValue = s.CodeValue,
                                                        PersonId = s.PersonID,
                                                        LastName = s.Person.LastName,
                                                        FirstName = s.Person.FirstName,
                                                        DisplayName = s.Person.DisplayName,
                                                        PersonGroupId = null,
                                                        PersonGroupName = null
                                                    });
                        olvCards.SetObjects(stream.ToList());
                    }
                    else
                    {
                        olcPersonGroupName.IsVisible = true;
                        olvCards.RebuildColumns();
                        var groups = context.PersonInGroups.Include(g => g.PersonGroup);
                        // The selected item's `Value` is the group id that `LoadLists` stored. It
                        // is turned to text and parsed back to an int.
                        var groupId = int.Parse(((CheckListBoxItem)cmbPersonGroup.SelectedItem).Value.ToString());
                        groups = groups.Where(g => g.PersonGroup.PersonGroupID == groupId);
                        // A `GroupJoin` followed by `SelectMany` over `DefaultIfEmpty` is a left
                        // outer join. Every matched card is kept, and a card whose person has no
                        // membership in the selected group gets a null `Group`. A member with two
                        // cards yields two rows.
                        var stream = p.GroupJoin(groups, card => card.PersonID, personInGroup => personInGroup.PersonID,
                                                 (x, y) => new
                                                           {
                                                               Card = x,
                                                               Group = y
                                                           })
                                      .SelectMany(xy => xy.Group.DefaultIfEmpty(),
                                                  (x, y) => new
                                                            {
                                                                Card = x.Card,
                                                                Group = y
                                                            });
                        // For cards without a membership row, the group fields come back as null
                        // from the database projection. These nulls mark non-members for the
                        // filter below and for row colouring.
                        var full = stream.Select(s => new GroupedCard
                                                       {
                                                           CardId = s.Card.CardID,
                                                           CodeValue = s.Card.CodeValue,
                                                           PersonId = s.Card.PersonID,
                                                           LastName = s.Card.Person.LastName,
                                                           FirstName = s.Card.Person.FirstName,
                                                           DisplayName = s.Card.Person.DisplayName,
                                                           PersonGroupId = s.Group.PersonGroupID,
                                                           PersonGroupName = s.Group.PersonGroup.PersonGroupName
                                                       });
                        // With the box unchecked, only members of the selected group are listed.
                        // With it checked, non-members are listed too and shown grey by
                        // `olvCards_FormatRow`.
                        if (!cbShowNotInGroup.Checked)
                        {
                            full = full.Where(gn => gn.PersonGroupName != null);
                        }
                        olvCards.SetObjects(full.ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
        }

        private void btPersonSearch_Click(object sender, EventArgs e)
        {
            SearchPerson();
        }

        private void btPersonSearchClear_Click(object sender, EventArgs e)
        {
            // Clearing the filters can trigger searches on its own: resetting the group combo from
            // a non-zero index raises its change handler, which searches. `SearchPerson` then runs
            // again here, so the list may be queried twice.
            ClearPersonSearchControls();
            SearchPerson();
        }

        private void ClearPersonSearchControls()
        {
            tbPersonName.Clear();
            tbCodeValue.Clear();
            cmbPersonGroup.SelectedIndex = 0;
            // Because the group index is already 0 by this point, the `CheckedChanged` raised here
            // does not start a search.
            cbShowNotInGroup.Checked = false;
        }
        #endregion events

        #region OLV events

        /// <summary>
        /// Greys a row only while the group column is visible and the row has no group name. For
        /// example, with a group selected and "show non-members" checked, a non-member's card has a
        /// null group value, so `groupName` stays "" and the row turns gray. Member rows, and all
        /// rows when no group is selected, use the normal window text colour.
        /// </summary>
        private void olvCards_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Keeps per-cell format events on for the row, so `olvCards_FormatCell` is still
            // raised for each cell.
            e.UseCellFormatEvents = true;
            var groupName = "";
            if (olcPersonGroupName.IsVisible)
            {
                if (e.ListView.GetSubItem(e.RowIndex, olcPersonGroupName.Index).ModelValue != null)
                    groupName = e.ListView.GetSubItem(e.RowIndex, olcPersonGroupName.Index).ModelValue.ToString();
                e.Item.ForeColor = string.IsNullOrEmpty(groupName) ? Color.Gray : SystemColors.WindowText;
            }
            else e.Item.ForeColor = SystemColors.WindowText;
        }

        private void olvCards_FormatCell(object sender, FormatCellEventArgs e)
        {
        }

        #endregion OLV events

        #region Person editing controls events

        private void cbShowNotInGroup_CheckedChanged(object sender, EventArgs e)
        {
            // With the "all groups" entry selected, the check box has no effect on the query, so a
            // new search runs only when a specific group is chosen.
            if (sender == cbShowNotInGroup && cmbPersonGroup.SelectedIndex > 0)
                SearchPerson();
        }

        private void cmbPersonGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check box is usable only for a specific group, which matches its use in
            // `SearchPerson`.
            cbShowNotInGroup.Enabled = cmbPersonGroup.SelectedIndex != 0;
            if (sender == cmbPersonGroup)
                SearchPerson();
        }

        #endregion Person editing controls events

        #region context menu events

        /// <summary>
        /// Returns the first reader in the list view whose `IsConnected` flag was set by
        /// `timConnected_Tick`. If no reader is connected, it returns null. Any exception is shown
        /// in `FormError` and also gives null, which every caller treats as "no connected reader".
        /// </summary>
        private Reader GetConnectedReader()
        {
            try
            {
                return ((List<Reader>)olvReaders.Objects).FirstOrDefault(x => x.IsConnected);
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
                return null;
            }
        }

        private void btCardAdd_Click(object sender, EventArgs e)
        {
            // Ids 0 and 0 open the card dialog for a new person and card. The list is searched
            // again only when the dialog closes with OK.
            using (var frmCard = new FormCard(0, 0))
            {
                // The connected reader, or null, is passed to the dialog, so the dialog can use a
                // reader that is currently attached.
                frmCard.Reader = GetConnectedReader();
                if (frmCard.ShowDialog() == DialogResult.OK)
                {
                    SearchPerson();
                }
            }
        }

        private void olvCards_DoubleClick(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row. A double-click with several rows or none
            // selected does nothing.
            if (olvCards.SelectedObjects.Count != 1) return;
            var card = (GroupedCard)olvCards.SelectedObject;
            using (var frmCard = new FormCard(card.PersonId, card.CardId))
            {
                frmCard.Reader = GetConnectedReader();
                if (frmCard.ShowDialog() == DialogResult.OK)
                {
                    SearchPerson();
                }
            }
        }

        private void btPersonEdit_Click(object sender, EventArgs e)
        {
            if (olvCards.SelectedObjects.Count != 1) return;
            using (var frmPerson = new FormPerson(((GroupedCard)olvCards.SelectedObject).PersonId))
            {
                if (frmPerson.ShowDialog() == DialogResult.OK)
                {
                    SearchPerson();
                }
            }
        }

        /// <summary>
        /// Deletes every selected card after confirmation. The card ids are joined with the
        /// `Res.Comma` separator into one `IN` list, and plain SQL statements run in order. Reader
        /// assignments of those cards go first, then the cards. After that, group memberships and
        /// persons that no longer have any card are removed, so the membership rows are removed
        /// before the persons they belong to.
        /// </summary>
        private void btCardDelete_Click(object sender, EventArgs e)
        {
            if (olvCards.SelectedObjects.Count == 0) return;
            if (AppUtil.ShowConfirm(Res.CardDeleteConfirmMessage) != DialogResult.Yes)
                return;
            Program.MainForm.Cursor = Cursors.WaitCursor;
            var c = from card in olvCards.SelectedObjects.Cast<GroupedCard>()
                    select card.CardId;
            var cards = c.ToList();
            var cardIds = string.Join(Res.Comma.ToString(), cards);
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Cards in readers
                    var sql = $"DELETE FROM CardInReader WHERE CardID IN ({cardIds});";
                    context.Database.ExecuteSqlCommand(sql);
                    // Cards
                    sql = $"DELETE FROM Card WHERE CardID IN ({cardIds});";
                    context.Database.ExecuteSqlCommand(sql);
                    // PersonInGroups without cards
                    sql = $"DELETE FROM PersonInGroup WHERE PersonID NOT IN (SELECT PersonID FROM Card);";
                    context.Database.ExecuteSqlCommand(sql);     
                    // Persons without cards
                    sql = $"DELETE FROM Person WHERE PersonID NOT IN (SELECT PersonID FROM Card);";
                    context.Database.ExecuteSqlCommand(sql);
                    context.SaveChanges();
                }
                // The view is updated by removing the selected rows instead of running the query
                // again. Only when no rows remain does `SearchPerson` reload the list.
                olvCards.RemoveObjects(olvCards.SelectedObjects);
                if (olvCards.Items.Count > 0) olvCards.SelectedIndex = 0; else SearchPerson();                
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                Program.MainForm.Cursor = Cursors.Default;
            }
        }

        private void btPersonGroups_Click(object sender, EventArgs e)
        {
            using (var frmGroup = new FormPersonGroup())
            {
                frmGroup.ShowDialog();
            }
            // The group list may have changed in the dialog, so all lists are reloaded. As traced
            // in `LoadLists`, this also runs a new card search.
            LoadLists();
        }

        private void tbCodeValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys such as Backspace, and hex letters. For example, 'b' is
            // accepted and shown as 'B' because of the upper-case setting, while 'g' is rejected.
            // `char.IsDigit` also accepts Unicode digits from other scripts.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), @"^[0-9A-Fa-f]"));
        }

        #endregion context menu events

        #endregion Person and Card filter
        /*---------------------------------------------------------------------------------------------------------*/
        #region Readers controls

        private void btReaderAdd_Click(object sender, EventArgs e)
        {
            // Id 0 opens the dialog for a new reader. The reader list is reloaded whatever the
            // dialog result.
            using (var frmReader = new FormReader(0))
            {
                frmReader.ShowDialog();
                LoadReaders();
            }
        }

        private void btReaderDelete_Click(object sender, EventArgs e)
        {
            // Readers are deleted one at a time. The reader's card assignments are removed before
            // the reader row itself.
            if (olvReaders.SelectedObjects.Count != 1) return;
            if (AppUtil.ShowConfirm(Res.ReaderDeleteConfirmMessage) != DialogResult.Yes)
                return;
            Program.MainForm.Cursor = Cursors.WaitCursor;
            var r = from reader in olvReaders.SelectedObjects.Cast<Reader>()
                    select reader.ReaderID;
            var readers = r.ToList();
            var readerIds = string.Join(Res.Comma.ToString(), readers);
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    //CardsInReaders
                    var sql = $"DELETE FROM CardInReader WHERE ReaderID IN ({readerIds});";
                    context.Database.ExecuteSqlCommand(sql);
                    // Readers
                    sql = $"DELETE FROM Reader WHERE ReaderID IN ({readerIds});";
                    context.Database.ExecuteSqlCommand(sql);
                    context.SaveChanges();
                }
                olvReaders.RemoveObjects(olvReaders.SelectedObjects);
                // After a deletion, the first remaining reader is selected. An empty list is left
                // empty, with no reload.
                if (olvReaders.Items.Count > 0) olvReaders.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                Program.MainForm.Cursor = Cursors.Default;
            }
        }

        private void olvReaders_DoubleClick(object sender, EventArgs e)
        {
            if (olvReaders.SelectedObjects.Count != 1) return;
            using (var frmReader = new FormReader(((Reader)olvReaders.SelectedObject).ReaderID))
            {
                frmReader.ShowDialog();
                LoadReaders();
            }
        }

        /// <summary>
        /// Remembers the database path, shows the options dialog without checking its result, and
        /// adopts the returned options. It then reconnects if needed and reloads everything as on
        /// start-up, ending with the controller switched on again.
        /// </summary>
        private void btOptions_Click(object sender, EventArgs e)
        {
            var dbPath = AppOptions.FindOption(AppUtil.AppOption.DatabasePath).Value;
            using (var frmOptions = new FormOptions())
            {
                try
                {
                    frmOptions.AppOptions = AppOptions;
                    frmOptions.ShowDialog();
                    AppOptions = frmOptions.AppOptions;
                    ManageChangedOptions(dbPath);
                    // As at the start: without a working database nothing else is loaded; the
                    // lists are loaded before the reader list is walked and the controller started.
                    if (!_databaseOk) return;

                    Cursor = Cursors.WaitCursor;
                    // Processes pending messages so the wait cursor appears before the reload
                    // blocks the UI thread.
                    Application.DoEvents();
                    LoadLists();
                    ManageReaderController();
                    SearchPerson();
                    Program.MainController.Active = true;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Reconnects only when the database path has changed. Otherwise `_databaseOk` keeps its
        /// earlier value. In both cases the Modbus sleep value is derived again, using the same
        /// lookup as `ManageAppOptions`.
        /// </summary>
        private void ManageChangedOptions(string dbPath)
        {
            if (AppOptions.FindOption(AppUtil.AppOption.DatabasePath).Value != dbPath)
            {
                ManageDbConnection();
            }
            var sleepTimeOption = AppOptions.FindOption(AppUtil.AppOption.ModbusWriteReadSleepTime);
            ModbusCommon.WriteReadSleepTime =
                int.Parse(sleepTimeOption.OptionList.FirstOrDefault(x => x.Value.Index == sleepTimeOption.Value).Value.ToString());
        }

        private void btHelp_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens the help file with whatever program the system has associated with it. Any
                // failure, such as a missing file, only shows a warning.
                System.Diagnostics.Process.Start(Path.Combine(AppUtil.GetHelpPath(), Res.HelpFileName));
            }
            catch (Exception)
            {
                AppUtil.ShowWarning(Res.HelpFileOpenProblem);
            }
        }

        private void btAbout_Click(object sender, EventArgs e)
        {
            using (var frmAbout = new FormAbout())
                frmAbout.ShowDialog(this);
        }

        /// <summary>
        /// Asks the first connected reader to release its lock, using the reader's port and
        /// password. A `false` result shows a connection warning, and exceptions go to `FormError`.
        /// </summary>
        private void btLockTrigger_Click(object sender, EventArgs e)
        {
            var reader = GetConnectedReader();
            if (reader == null)
            {
                AppUtil.ShowWarning(Res.NoConnectedReaderFound);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                if (!ReaderUtil.ReleaseLockTrigger(reader.ComPort, reader.Password))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Pushes the reader's full setup to the first connected reader after confirmation. The
        /// steps run in order: configuration, then the card codes assigned to this reader in the
        /// database, then clearing the reader's stored codes, then writing the list. A failed step
        /// shows a warning and stops the rest.
        /// </summary>
        private void btSendToReader_Click(object sender, EventArgs e)
        {
            var reader = GetConnectedReader();
            if (reader == null)
            {
                AppUtil.ShowWarning(Res.NoConnectedReaderFound);
                return;
            }
            if (AppUtil.ShowConfirm(Res.ReaderSendAllConfirmMessage) != DialogResult.Yes)
                return;
            var codeList = new List<ReaderCode>();
            try
            {
                Cursor = Cursors.WaitCursor;
                // The configuration is written before any code is touched, so a failure here
                // leaves the codes already in the reader unchanged.
                if (!ReaderUtil.WriteConfiguration(reader.ComPort, reader))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                    return;
                }
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Each assignment is projected to its card code and the person's display name.
                    // The rows are read while the context is open and copied into `codeList`.
                    foreach (var readerCode in context.CardInReaders.Include(x => x.Card.Person).Where(x => x.ReaderID == reader.ReaderID).Select(s =>
                        new ReaderCode
                        {
                            Code = s.Card.CodeValue,
                            UserInfo = s.Card.Person.DisplayName
                        }))
                    {
                        codeList.Add(new ReaderCode { Code = readerCode.Code, UserInfo = readerCode.UserInfo });
                    }
                }
                // When the reader has no assigned codes, the method stops after the configuration
                // write, and the codes already in the reader are not cleared.
                if (codeList.Count == 0) return;
                var writeReadSleepTime = ModbusCommon.WriteReadSleepTime;
                // The sleep value is set to 1000 only for the clear command. The saved value is
                // put back both after a failed clear and before the codes are written.
                ModbusCommon.WriteReadSleepTime = 1000;
                if (!ReaderUtil.CodesClear(reader.ComPort, reader.Password))
                {
                    ModbusCommon.WriteReadSleepTime = writeReadSleepTime;
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                    return;
                }
                ModbusCommon.WriteReadSleepTime = writeReadSleepTime;
                if (!ReaderUtil.WriteCodes(reader.ComPort, reader.Password, codeList))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                    return;
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes each reader row from the controller's connected-reader list. The timer is
        /// stopped while this runs, so a modal `FormError` shown from here cannot let further ticks
        /// stack up. The timer starts again in `finally`, even after an error.
        /// </summary>
        private void timConnected_Tick(object sender, EventArgs e)
        {
            var anyReaderConnected = false;
            timConnected.Enabled = false;
            try
            {
                foreach (Reader item in olvReaders.Objects)
                {
                    // A missing processor id leaves `readerInfo` null, and `?[0]` then gives null.
                    // For example, an entry holding "COM3" as its first element marks the reader
                    // as connected on COM3, while a missing entry or an empty first element marks
                    // it as disconnected.
                    Program.MainController.ConnectedReaderList.TryGetValue(item.ProcessorID, out var readerInfo);
                    if (!string.IsNullOrEmpty(readerInfo?[0]))
                    {
                        item.IsConnected = true;
                        item.ComPort = readerInfo[0];
                        anyReaderConnected = true;
                    }
                    else
                    {
                        item.IsConnected = false;
                        item.ComPort = "";
                    }
                    olvReaders.RefreshObject(item);
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                // The lock, send and read-card buttons are enabled only when at least one reader
                // was found connected on this tick.
                btLockTrigger.Enabled = anyReaderConnected;
                btSendAllData.Enabled = anyReaderConnected;
                btReadCard.Enabled = anyReaderConnected;
                timConnected.Enabled = true;
            }
        }

        /// <summary>
        /// Reads one card code through the first connected reader at the 38400 baud setting and
        /// puts it into the code filter box. If no reader is connected, it returns silently.
        /// </summary>
        private void btReadCard_Click(object sender, EventArgs e)
        {
            try
            {
                var reader = GetConnectedReader();
                if (reader == null) return;
                // The box is cleared first, so after a failed read or a null code it is left empty
                // rather than holding an old value.
                tbCodeValue.Clear();
                if (!ReaderUtil.ReadCodeValue(reader.ComPort, ModbusCommon.BaudRateValues[ModbusCommon.BaudRate.Br38400], reader, out var code))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
                else if (code != null)
                {
                    tbCodeValue.Text = code;
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
        }

        #endregion Readers controls
        /*---------------------------------------------------------------------------------------------------------*/
        #region EventCOntrols

        public void RegisterEvent(EventRecord eventRecord, string processorId, string readerName)
        {
            // Stores one event reported by a reader, unless it has already been stored or its
            // code-state bits rule it out. It then refreshes the event list if auto-loading is on
            // and can send a notification email. Any error is shown in `FormError`.
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // An event with the same code value and the same last code id is already
                    // stored, so a repeated report of the same record is ignored.
                    if (context.Events.Any(x => x.CodeValue == eventRecord.CodeValue &&
                                                x.LastCodeID == eventRecord.LastCodeId))
                    {
                        return;
                    }
                    // The mask is formatted as at least two hex digits, for example 0x0A becomes
                    // "0A", and then turned into binary text. Events are not stored when both the
                    // third and fourth characters of that text are '0'.
                    var codeState = ModbusCommon.Hex2Binary(eventRecord.CodeStateMask.ToString("X2"));
                    if (codeState[2] == '0' && codeState[3] == '0')
                    {
                        return;
                    }
                    var card = context.Cards.FirstOrDefault(c => c.CodeValue == eventRecord.CodeValue);
                    // For a known card, the person's current full name is stored. For an unknown
                    // code, the name from the event record is used.
                    var personName = card != null ? card.Person.FullName : eventRecord.PersonName;
                    // The time stored is the local time at which the event is registered here, not
                    // a time taken from the event record.
                    var item = new Event
                               {
                                   CodeValue = eventRecord.CodeValue,
                                   EventDateTime = DateTime.Now,
                                   PersonName = personName,
                                   ReaderProcessorID = processorId,
                                   ReaderName = readerName,
                                   IoEventMask = eventRecord.IoEventMask,
                                   IoStateMask = eventRecord.IoStateMask,
                                   CodeStateMask = eventRecord.CodeStateMask,
                                   EventType = eventRecord.EventType,
                                   LastCodeID = eventRecord.LastCodeId
                               };
                    context.Events.Add(item);
                    context.Entry(item).State = EntityState.Added;
                    context.SaveChanges();
                    // The `AutoLoadEvents` option is read at this moment. `btAutoRefresh_Click`
                    // writes it, so toggling the button takes effect for the next event.
                    if (AppOptions.FindOption(AppUtil.AppOption.AutoLoadEvents).GetValueBool())
                    {
                        LoadEvents();
                    }
                    // An email is sent only when the code belongs to a known card, the card's
                    // person has an email address, and automatic email is switched on.
                    var email = card != null ? card.Person.Email : "";
                    if (AppOptions.FindOption(AppUtil.AppOption.AutoSendEmail).GetValueBool() && !string.IsNullOrEmpty(email))
                    {
                        var eventType = "";
                        // `EventType` can be null. In that case the type text in the email body is
                        // left empty.
                        if (item.EventType.HasValue)
                        {
                            eventType = EventUtil.EventTypeDict[(EventUtil.EventType)item.EventType.Value];
                        }
                        AppUtil.SendEmail(AppOptions.FindOption(AppUtil.AppOption.EmailFromAddress).Value, AppOptions.FindOption(AppUtil.AppOption.EmailFromPassword).Value, email, Res.EmailSubjectNewEvent,
                            string.Format(Res.EmailBodyNewEvent, item.CodeValue, eventType, item.EventDateTime, item.ReaderName));
                    }
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
        }

        private void btEventRefresh_Click(object sender, EventArgs e)
        {
            LoadEvents();
        }

        /// <summary>
        /// Maps both event filter combos back to their enum values by index. It loads the events
        /// from the inclusive start date up to the exclusive end date, and with the "filtered"
        /// option it also applies the person and code text boxes. The results are shown newest
        /// first.
        /// </summary>
        private void LoadEvents()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // This relies on `LoadLists` having added the combo items in `Enum.GetValues`
                // order, so an index selects the same enum value that was displayed.
                var period = Enum.GetValues(typeof(EventUtil.EventPeriodFilter)).GetValue(cmbEventPeriod.SelectedIndex);
                var codes = Enum.GetValues(typeof(EventUtil.EventPeopleCodesFilter)).GetValue(cmbEventPeopleCodes.SelectedIndex);
                var dFrom = EventUtil.DateFrom((EventUtil.EventPeriodFilter)period);
                var dTo = EventUtil.DateTo((EventUtil.EventPeriodFilter)period);
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // The interval is half-open, so an event stamped exactly at `dTo` belongs to
                    // the next period, not this one.
                    var e = context.Events.Where(d => d.EventDateTime >= dFrom).Where(d => d.EventDateTime < dTo);
                    if ((EventUtil.EventPeopleCodesFilter)codes == EventUtil.EventPeopleCodesFilter.Filtered)
                    {
                        if (tbPersonName.Text != "")
                        {
                            // Events are matched against the `PersonName` stored at registration
                            // time, not against the person's current data.
                            e = e.Where(c => (c.PersonName.ToUpper().Contains(tbPersonName.Text.ToUpper()) ||
                                              c.PersonName.ToUpper().Contains(tbPersonName.Text.ToUpper())));
                        }
                        if (tbCodeValue.Text != "")
                        {
                            e = e.Where(c => c.CodeValue.ToUpper().Contains(tbCodeValue.Text.ToUpper()));
                        }
                    }
                    // Sorting happens in memory after `ToList`, which puts the newest events
                    // first.
                    olvEvents.SetObjects(e.ToList().OrderByDescending(x => x.EventDateTime));
                }
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void miImportPeople_Click(object sender, EventArgs e)
        {
            using (var frmImport = new FormImport())
            {
                frmImport.ShowDialog();
            }
            // Imported rows may add cards, so the card list is searched again after the dialog
            // closes.
            SearchPerson();
        }

        private void miExportPeople_Click(object sender, EventArgs e)
        {
            // Exports the rows held by the card list view to a CSV file. Only an `IOException` is
            // turned into an error message.
            var folderName = Res.FileFolder;
            // The export file name carries the current date and time, e.g.
            // Selteno_osoby_20240105_1430.csv for 14:30 on 5 January 2024.
            var fileName = string.Format(Res.CsvPeopleFileName, DateTime.Now.ToString("yyyyMMdd_HHmm"));
            try
            {
                AppUtil.ExportToCsv(olvCards, Res.CsvFilter, folderName, fileName);
            }
            catch (IOException ex)
            {
                AppUtil.ShowError(Res.FileSaveFailed);
            }
        }

        private void btEventAdd_Click(object sender, EventArgs e)
        {
            // Id 0 opens the dialog for a new event. The event list is reloaded only on OK.
            using (var eventForm = new FormEvent(0))
            {
                if (eventForm.ShowDialog() == DialogResult.OK)
                {
                    LoadEvents();
                }
            }
        }

        private void olvEvents_DoubleClick(object sender, EventArgs e)
        {
            if (olvEvents.SelectedObjects.Count != 1) return;
            using (var eventForm = new FormEvent(((Event)olvEvents.SelectedObject).EventID))
            {
                if (eventForm.ShowDialog() == DialogResult.OK)
                {
                    LoadEvents();
                }
            }
        }

        /// <summary>
        /// Deletes all selected events after confirmation with one SQL statement, using the ids
        /// joined with the `Res.Comma` separator. The view drops those rows and reloads only when
        /// it becomes empty.
        /// </summary>
        private void btEventDelete_Click(object sender, EventArgs e)
        {
            if (olvEvents.SelectedObjects.Count == 0) return;
            if (AppUtil.ShowConfirm(Res.EventDeleteConfirmMessage) != DialogResult.Yes)
                return;
            Program.MainForm.Cursor = Cursors.WaitCursor;
            var c = from item in olvEvents.SelectedObjects.Cast<Event>()
                    select item.EventID;
            var ids = c.ToList();
            var idsString = string.Join(Res.Comma.ToString(), ids);
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Events
                    var sql = $"DELETE FROM Event WHERE EventID IN ({idsString});";
                    context.Database.ExecuteSqlCommand(sql);
                    context.SaveChanges();
                }
                olvEvents.RemoveObjects(olvEvents.SelectedObjects);
                if (olvEvents.Items.Count > 0) olvEvents.SelectedIndex = 0; else LoadEvents();
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
            finally
            {
                Program.MainForm.Cursor = Cursors.Default;
            }
        }

        private void btEventExport_Click(object sender, EventArgs e)
        {
            var folderName = Res.FileFolder;
            // Same naming pattern as the people export, using the event file name resource and the
            // current date and time.
            var fileName = string.Format(Res.CsvEventFileName, DateTime.Now.ToString("yyyyMMdd_HHmm"));
            try
            {
                AppUtil.ExportToCsv(olvEvents, Res.CsvFilter, folderName, fileName);
            }
            catch (IOException ex)
            {
                AppUtil.ShowError(Res.FileSaveFailed);
            }
        }

        /// <summary>
        /// Switches online reading on or off. Only a real click, where the button is the sender,
        /// saves the state to the options file. Every call disables the other buttons and both
        /// combos on the event toolbar while online reading is on, and enables them when it is off.
        /// The button image is swapped to match.
        /// </summary>
        private void btAutoRefresh_Click(object sender, EventArgs e)
        {
            if (sender == btAutoRefresh)
            {
                AppOptions.FindOption(AppUtil.AppOption.AutoLoadEvents).Value = btAutoRefresh.Checked.ToString();
                AppOptions.Save();
            }
            foreach (var item in tsEvents.Items)
            {
                if (item != btAutoRefresh)
                {
                    // The exact type is compared, so labels, separators and any derived item types
                    // keep their current enabled state.
                    if (item.GetType() == typeof(ToolStripButton))
                    {
                        ((ToolStripButton)item).Enabled = !btAutoRefresh.Checked;
                    }
                    else if (item.GetType() == typeof(ToolStripComboBox))
                    {
                        ((ToolStripComboBox)item).Enabled = !btAutoRefresh.Checked;
                    }
                }
            }
            // The checked image shows that online reading is on. In that state the event list is
            // refreshed by `RegisterEvent` rather than by the disabled refresh button.
            btAutoRefresh.Image = btAutoRefresh.Checked ? Properties.Resources.check_box1 : Properties.Resources.check_box_uncheck;
        }

        #endregion EventCOntrols

        #endregion Controls
    }
}
