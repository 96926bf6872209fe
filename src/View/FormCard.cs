/*
 * Edits one access card in a modal dialog. The constructor fills the person combo box and, for an
 * existing card, loads its code and ticks the readers it is linked to. On OK, SaveData builds a
 * Card from the controls and runs three checks before writing anything: the code must not belong
 * to another card, a person must be selected, and the code must not be a master or special card on
 * any ticked reader. It then writes the card and makes its CardInReader rows match the ticked
 * readers. _saveResult gates FormClosing, so a failed save keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormCard : Form
    {
        /// <summary>
        /// Zero means a new card. SaveData adds the card when this is zero and updates the existing
        /// row when it is above zero.
        /// </summary>
        private readonly long _cardId;
        /// <summary>
        /// Preselects a person in the combo box; an id that matches no person leaves nothing
        /// selected.
        /// </summary>
        private readonly long _personId;
        /// <summary>
        /// Set to true by a successful save or by Cancel. While it is false, FormClosing cancels
        /// every close.
        /// </summary>
        private bool _saveResult;
        /// <summary>
        /// Must be assigned before the form loads, because Load enables the read button only when
        /// this is non-null.
        /// </summary>
        public Reader Reader;

        public FormCard(long personId, long cardId)
        {
            InitializeComponent();
            _personId = personId;
            _cardId = cardId;

            // Runs in the constructor, so both lists are filled before Load and before the caller
            // can assign Reader.
            LoadData();
        }

        private void FormCard_Load(object sender, EventArgs e)
        {
            btReadCard.Enabled = Reader != null;
        }

        private void LoadData()
        {

            LoadPeople();

            using (var db = new SeltenoEntities(Program.SeltenoConnString))
            {


                Card card = null;
                if (_cardId != 0)
                {
                    card = db.Cards.Include(p => p.Person).FirstOrDefault(x => x.CardID == _cardId);
                    // An id with no matching card returns here, leaving the code box empty and the
                    // reader list unfilled.
                    if (card == null) return;

                    tbCodeValue.Text = card.CodeValue;

                }


                // The readers are ordered by ReaderID, and olvCardAccess_ItemChecked casts Objects
                // back to List<Reader>.
                var readers = db.Readers.OrderBy(d => d.ReaderID).ToList();
                olvCardAccess.SetObjects(readers);

                if (card != null)
                {

                    // Collects the ReaderIDs this card is linked to. For example, rows for readers
                    // 2 and 5 give [2, 5], and the loop below ticks exactly those two.
                    var cardInReadersIdList = card.CardInReaders.Where(c => c.CardID == _cardId).Select(s => s.ReaderID).ToList();


                    if (cardInReadersIdList.Count == 0)
                        olvCardAccess.CheckedObjects.Clear();
                    else
                    {
                        // tylko wskazane dostępy
                        olvCardAccess.CheckedObjects.Clear();
                        foreach (
                            Reader r in
                                olvCardAccess.Objects.Cast<Reader>().Where(r => cardInReadersIdList.Contains(r.ReaderID)))
                        {
                                // The checks were just cleared and each reader appears once, so
                                // toggling always ticks and never unticks.
                                olvCardAccess.ToggleCheckObject(r);
                        }
                    }
                    olvCardAccess.Refresh();

                }

            }
        }

        /// <summary>
        /// load people names in combobox
        /// </summary>
        private void LoadPeople()
        {
            using (var db = new SeltenoEntities(Program.SeltenoConnString))
            {

                // Also called after adding a person; the selection is rebuilt from _personId each
                // time.
                cmbPerson.Items.Clear();
                int selected = -1;

                foreach (
                    Person p in db.People.OrderBy(p => p.LastName).ThenBy(p => p.FirstName))
                {
                    cmbPerson.Items.Add(new CheckListBoxItem(p.PersonID, p.FullName));
                    if (p.PersonID == _personId)
                        selected = cmbPerson.Items.Count - 1;
                }

                // Stays -1 when _personId is 0 or unknown, which later makes GetCardData return
                // PersonID 0.
                cmbPerson.SelectedIndex = selected;

                // Called directly because assigning an unchanged SelectedIndex raises no event,
                // and the edit button's state must still be set.
                cmbPerson_SelectedIndexChanged(cmbPerson, null);
            }
        }

        /// <summary>
        /// sprawdzamy, czy nie ma już id karty o identycznym kodzie
        /// </summary>
        /// <param name="card"></param>
        /// <returns></returns>
        private static bool CardExists(Card card)
        {
            using (var db = new SeltenoEntities(Program.SeltenoConnString))
            {

                // Excludes the card's own id, so re-saving an unchanged code passes. A new card
                // has CardID 0 and is compared against every card.
                if (db.Cards
                    .Any(x => x.CodeValue == card.CodeValue && x.CardID != card.CardID))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// sprawdzamy, czy karta nie jest wykorzystana w urządzeniu jako karta MASTER lub karta specjalna
        /// </summary>
        /// <param name="card"></param>
        /// <param name="readerIdList"></param>
        /// <returns></returns>
        private static bool CardIsMasterOrSpecial(Card card, List<long> readerIdList)
        {
            using (var db = new SeltenoEntities(Program.SeltenoConnString))
            {

                // Only the ticked readers are checked; with none ticked this returns false.
                if (db.Readers.Where(i => readerIdList.Contains(i.ReaderID))
                    .Any(x => x.MasterCard1 == card.CodeValue || x.MasterCard2 == card.CodeValue || x.SpecialCard == card.CodeValue))
                    return true;

            }
            return false;
        }

        private void GetCardData(out Card card)
        {
            long personId = 0;
            if (cmbPerson.SelectedIndex != -1)
                personId = int.Parse(((CheckListBoxItem)cmbPerson.SelectedItem).Value.ToString());
            card = new Card
            {
                CardID = _cardId,
                CodeValue = tbCodeValue.Text,
                PersonID = personId
            };

        }

        /// <summary>
        /// save data with return if all is successful or not
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {

            // Each check opens its own context, and all of them run before any write.
            Card card;
            GetCardData(out card);

            if (CardExists(card))
            {
                AppUtil.ShowError(Res.CardExists);
                return false;
            }

            if (card.PersonID == 0)
            {
                AppUtil.ShowWarning(Res.NoPersonSelected);
                return false;
            }

            // wybrne czytniki
            var readerIdList = olvCardAccess.CheckedObjects.Cast<Reader>().Select(s => s.ReaderID).ToList();

            if (CardIsMasterOrSpecial(card, readerIdList))
            {
                AppUtil.ShowError(Res.CardUsedAsMasterOrSpecial);
                return false;
            }

            try
            {
                using (var db = new SeltenoEntities(Program.SeltenoConnString))
                {

                    // card
                    if (card.CardID > 0)
                    {
                        // Updates the row by key without loading it first.
                        db.Cards.Attach(card);
                        db.Entry(card).State = EntityState.Modified;
                    }
                    else
                    {
                        db.Cards.Add(card);
                        db.Entry(card).State = EntityState.Added;
                    }

                    // For a new card this fills in the database-assigned CardID, which the
                    // CardInReader queries below depend on.
                    db.SaveChanges();

                    // remove unfixed cards in reader
                    db.CardInReaders.RemoveRange(
                        db.CardInReaders.Where(c=>c.CardID == card.CardID)
                        .Where(r => !readerIdList.Contains((long) r.ReaderID)));
                    // Deletes links to readers that are no longer ticked before new links are
                    // added.
                    db.SaveChanges();



                    // Adds links only for ticked readers that are not linked yet. For example,
                    // existing links {1,3} with {3,4} ticked remove 1, add 4 and keep 3.
                    foreach (CardInReader cardInReader in
                         readerIdList.Where(
                             readerId => !db.CardInReaders
                                 .Any(p => p.CardID == card.CardID && p.ReaderID == readerId))
                             .Select(readerId => new CardInReader
                             {
                                 CardID = card.CardID,
                                 ReaderID = readerId
                             }))
                        {
                            //add value
                            db.CardInReaders.Add(cardInReader);
                            db.Entry(cardInReader).State = EntityState.Added;
                            db.SaveChanges();
                        }

                    return true;
                }
            }
            catch (Exception exception)
            {
                // Any database error is shown here and false is returned, so the dialog stays open
                // for correction.
                var formError = new FormError();
                formError.ShowDialog(exception);
                return false;
            }
        }

        
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When the save fails, _saveResult stays false and FormClosing cancels the close
                // that the button's DialogResult requests.
                _saveResult = SaveData();
                // Mono closes a dialog when its button's DialogResult is set, before this handler
                // runs; once saved, the close is asked for again.
                if (_saveResult) DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                var form = new FormError();
                form.ShowDialog(exception);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Lets FormClosing allow the close without saving anything.
            _saveResult = true;
            DialogResult = DialogResult.Cancel;
        }

        private void FormCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_saveResult)
                e.Cancel = true;
        }

        /// <summary>
        /// all items checked / not checked
        /// </summary>
        private void olvCardAccess_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The header box is Checked only when every reader is ticked; with no readers at all,
            // 0 equals 0 and it also shows Checked.
            olcReaderName.HeaderCheckState = olvCardAccess.CheckedObjects.Count == ((List<Reader>) olvCardAccess.Objects).Count
                ? CheckState.Checked
                : CheckState.Unchecked;

            olvCardAccess.Refresh();
        }

        private void cmbPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            btPersonEdit.Enabled = (cmbPerson.SelectedIndex != -1);
        }

        private void btPersonAdd_Click(object sender, EventArgs e)
        {
            using (var form = new FormPerson(0))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Reloads the list, but the selection returns to _personId, not to the person
                    // just added.
                    LoadPeople();
                }
            }
        }

        private void btPersonEdit_Click(object sender, EventArgs e)
        {
            if (cmbPerson.SelectedIndex == -1) return;

            using (
                var form =
                    new FormPerson(int.Parse(((CheckListBoxItem) cmbPerson.SelectedItem).Value.ToString())))
            {
                // The dialog result is ignored and the combo box is not reloaded, so an edited
                // name keeps its old text in the list.
                form.ShowDialog();
            }
        }

        private void tbCodeValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // regex for hexa
            e.Handled = 
                !char.IsDigit(e.KeyChar) &&
                !char.IsControl(e.KeyChar) &&
                !Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), @"^[0-9A-Fa-f]");
        }

        private void btReadCard_Click(object sender, EventArgs e)
        {
            if (Reader == null) return;
            string codeValue;
            // Reads from the Reader's COM port at the 38400 baud entry; the text box changes only
            // when the call returns true with a non-null code.
            if (ReaderUtil.ReadCodeValue(Reader.ComPort, ModbusCommon.BaudRateValues[ModbusCommon.BaudRate.Br38400],
                Reader, out codeValue))
            {
                if (codeValue != null) tbCodeValue.Text = codeValue;
            }
        }
    }
}
