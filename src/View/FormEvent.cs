/*
 * Edits an existing event record or creates a new one, using the SeltenoEntities context. The
 * constructor runs LoadData. A positive event id loads that event and locks the person and card
 * lists to the card's owner. Otherwise all people are listed, and picking a person refills the
 * card list. OK collects the controls into an Event through GetEventData, checks it with
 * ValidateEvent, and saves it. FormClosing blocks closing until a save succeeds or Cancel is
 * pressed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormEvent : Form
    {
        /// <summary>
        /// A value above zero is the id of an existing event. Zero or less means a new event is
        /// being added.
        /// </summary>
        private readonly long _eventId;
        private long _personId;
        private long _readerId;
        /// <summary>
        /// FormClosing reads this flag: closing is allowed only after a successful save or after
        /// Cancel.
        /// </summary>
        private bool _saveResult;

        public FormEvent(long eventId)
        {
            InitializeComponent();
            _eventId = eventId;
            LoadData();
        }
        public void LoadData()
        {
            var today = DateTime.Today;
            try
            {
                // The int value of each type is the combo's ValueMember, so the saved EventType is
                // the EventUtil enum value.
                var eventTypes = new[]
                    {
                        new EventType(){ EventTypeId = (int)EventUtil.EventType.Entry, EventTypeName = EventUtil.EventTypeDict[EventUtil.EventType.Entry] },
                        new EventType(){ EventTypeId = (int)EventUtil.EventType.Exit, EventTypeName = EventUtil.EventTypeDict[EventUtil.EventType.Exit] },
                        new EventType(){ EventTypeId = (int)EventUtil.EventType.Any, EventTypeName = EventUtil.EventTypeDict[EventUtil.EventType.Any] }
                    }.ToList();
                cmbEventType.DataSource = eventTypes;

                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    cmbReader.DataSource = context.Readers.ToList();
                    if (_eventId > 0)
                    {
                        // Unhooked so that binding and selecting the single person does not reload
                        // the card list and re-enable it. It stays unhooked for the rest of this
                        // form's life.
                        cmbPerson.SelectedIndexChanged -= cmbPerson_SelectedIndexChanged;
                        var eventx = context.Events.FirstOrDefault(item => item.EventID == _eventId);
                        // An unknown id leaves the form with only event types and readers loaded.
                        if (eventx == null) return;
                        // The card is matched by its code value. FirstOrDefault gives 0 when no
                        // card matches, and the queries below then filter on that 0.
                        var pcardId =
                            context.Cards.Where(pc => pc.CodeValue == eventx.CodeValue).Select(x => x.CardID).FirstOrDefault();
                        tbEventId.Text = eventx.EventID.ToString();

                        cmbPersonCode.DataSource = context.Cards.Where(pc => pc.CardID == pcardId).ToList();
                        cmbPersonCode.SelectedValue = pcardId;
                        cmbPersonCode.Enabled = false;
                        var pCard = context.Cards.FirstOrDefault(pc => pc.CardID == pcardId);
                        if (pCard != null)
                        {
                            _personId = pCard.PersonID;
                        }
                        cmbPerson.DataSource = context.People.Where(p => p.PersonID == _personId).ToList();
                        cmbPerson.SelectedValue = _personId;

                        cmbPerson.Enabled = false;
                        if (eventx.EventDateTime != null)
                        {
                            dtpEventDate.Value = ((DateTime)eventx.EventDateTime).Date;
                            // Only TimeOfDay is read back in GetEventData, so today's date here
                            // only gives the picker a valid value.
                            dtpEventTime.Value = (today + ((DateTime)eventx.EventDateTime).TimeOfDay);
                        }

                        if (eventx.EventType != null)
                        {
                            cmbEventType.SelectedValue = (int)eventx.EventType;
                        }

                        // The reader is matched by name and gives 0 when none matches.
                        _readerId = context.Readers.Where(r => r.ReaderName == eventx.ReaderName).Select(x => x.ReaderID).FirstOrDefault();
                        cmbReader.SelectedValue = _readerId;

                        if (eventx.IsModified != null)
                            cbIsModified.Checked = (bool)eventx.IsModified;
                        if (eventx.IsAdded != null)
                            cbIsAdded.Checked = (bool)eventx.IsAdded;
                    }
                    else
                    {
                        // New event: people are sorted by last name, then first name. Selecting
                        // one runs cmbPerson_SelectedIndexChanged, which fills that person's
                        // cards.
                        cmbPerson.DataSource = context.People.OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
                        // New records are flagged as both added and modified.
                        cbIsAdded.Checked = true;
                        cbIsModified.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                var err = new FormError();
                err.ShowDialog(ex);
            }
        }
        private void GetEventData(out Event myEvent)
        {
            // Builds a detached Event from the controls. Person, card code and reader are stored
            // as their display text. The date comes from the date picker and the time of day from
            // the time picker. The type falls back to Entry when none is selected. IsModified is
            // always set to true on save.
            myEvent = new Event
            {
                EventID = _eventId,
                PersonName = cmbPerson.Text,
                CodeValue = cmbPersonCode.Text,
                EventDateTime = dtpEventDate.Value.Date + dtpEventTime.Value.TimeOfDay,
                EventType = (cmbEventType.SelectedIndex != -1) ? (int)cmbEventType.SelectedValue : (int) EventUtil.EventType.Entry,
                ReaderName = cmbReader.Text,
                IsModified = true,
                IsAdded = cbIsAdded.Checked
            };
        }
        public bool ValidateEvent(Event eventx)
        {
            // Valid only when a card code is shown and the type is not -1.
            return ((eventx.CodeValue != "")
                        && (eventx.EventType != -1));
        }

        public bool SaveData()
        {
            GetEventData(out var eventx);
            if (!ValidateEvent(eventx))
            {
                AppUtil.ShowWarning(Res.InvalidOrIncompleteData);
                return false;
            }
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Existing ids are attached and marked Modified, so SaveChanges updates the
                    // row. Otherwise the event is inserted.
                    if (eventx.EventID > 0)
                    {
                        context.Events.Attach(eventx);
                        context.Entry(eventx).State = System.Data.Entity.EntityState.Modified;
                    }
                    else
                    {
                        context.Events.Add(eventx);
                        context.Entry(eventx).State = System.Data.Entity.EntityState.Added;
                    }
                    context.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                var err = new FormError();
                err.ShowDialog(ex);
                return false;
            }
        }
        //button: OK
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                _saveResult = SaveData();
                // Mono closes a dialog when its button's DialogResult is set, before this handler
                // runs; once saved, the close is asked for again.
                if (_saveResult) DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                var err = new FormError();
                err.ShowDialog(ex);
            }
        }
        //button: Cancel
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Setting the flag lets FormEvent_FormClosing allow the close.
            _saveResult = true;
            DialogResult = DialogResult.Cancel;
        }

        private void FormEvent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For example, when validation fails, OK leaves the flag false, so the dialog stays
            // open despite the button's DialogResult.
            if (!_saveResult)
                e.Cancel = true;
        }

        private void cmbPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // PersonID is the ValueMember, so SelectedValue is the selected person's id.
                _personId = (long)cmbPerson.SelectedValue;
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                   // Lists only this person's cards, sorted by code, and unlocks the combo.
                   cmbPersonCode.DataSource = context.Cards.Where(pc => pc.PersonID == _personId).OrderBy(p => p.CodeValue).ToList();
                   cmbPersonCode.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                var err = new FormError();
                err.ShowDialog(ex);
            }
        }
    }
}
