/*
 * Edits one reader record and talks to the physical device behind it over a serial port. The
 * constructor fills the fixed combo lists and loads the stored Reader by id into the controls.
 * GetReaderData rebuilds a detached Reader from the controls; SaveData writes it to the database
 * and the device buttons send it over the port through ReaderUtil or a ModbusTransaction. _reader
 * holds the last loaded or saved row, and every device action does nothing while it is null. Its
 * Password is what the device calls authenticate with, while _comPort follows the port combo.
 * FindControllers scans ports, baud rates and addresses for devices answering a status read.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormReader : Form
    {
        /// <summary>
        /// Set once in LoadLists to the 38400 entry. Only the register read and the card read pass
        /// it on; the ReaderUtil calls that take just a port name set their own speed.
        /// </summary>
        int _baudRate;
        /// <summary>
        /// Port name used by every device call. LoadComPortList and cmbComPort_SelectedIndexChanged
        /// keep it equal to the combo text, so it is empty while no port is selected.
        /// </summary>
        string _comPort;
        /// <summary>
        /// Row loaded in LoadData or object stored by SaveData. It is null for a reader never
        /// saved, and every device button returns early then. Its Password, not the text box, is
        /// what device calls send.
        /// </summary>
        Reader _reader;
        /// <summary>
        /// Id passed to the constructor. An id with no matching row (such as 0) makes LoadData
        /// treat the form as a new reader, and SaveData takes ReaderID &gt; 0 to mean update. After
        /// an insert it takes the id the database assigned.
        /// </summary>
        long _readerId;
        /// <summary>
        /// Bold copy of the tree's font, created on the first FormatRow and released in Dispose; it
        /// is null until a row has been formatted.
        /// </summary>
        Font _headerFont;

        /// <summary>
        /// InitializeComponent must run first because LoadLists fills designer controls. LoadLists
        /// must run before LoadData, because LoadData sets SelectedIndex values, and a ComboBox
        /// throws ArgumentOutOfRangeException for an index past its item count.
        /// </summary>
        public FormReader(long readerId)
        {
            InitializeComponent();

            LoadLists();

            _readerId = readerId;
            LoadData();
        }

        #region Private methods

        //========================================================================
        private void LoadLists()
        {
            // Picks the port before any device call can run, so _comPort is set from the start.
            LoadComPortList();

            // A fixed speed taken from the Modbus table; nothing on the form changes it later.
            _baudRate = ModbusCommon.BaudRateValues[ModbusCommon.BaudRate.Br38400];

            // Items are added in each dictionary's enumeration order, and GetReaderData stores
            // SelectedIndex as the value. That order therefore fixes which stored number each text
            // stands for, and the same rule holds for the four lists below.
            cmbLockTriggerMode.Items.Clear();
            foreach (var e in ReaderUtil.LockTriggerModeDict)
            {
                cmbLockTriggerMode.Items.Add(e.Value);
            }

            cmbReaderLocalization.Items.Clear();
            foreach (var e in ReaderUtil.ReaderLocalizationDict)
            {
                cmbReaderLocalization.Items.Add(e.Value);
            }

            cmbLockControlMode.Items.Clear();
            foreach (var e in ReaderUtil.LockControlModeDict)
            {
                cmbLockControlMode.Items.Add(e.Value);
            }

            cmbBuzzerControlMode.Items.Clear();
            foreach (var e in ReaderUtil.BuzzerSettingControlModeDict)
            {
                cmbBuzzerControlMode.Items.Add(e.Value);
            }

            cmbBuzzerAlarmMode.Items.Clear();
            foreach (var e in ReaderUtil.BuzzerSettingAlarmModeDict)
            {
                cmbBuzzerAlarmMode.Items.Add(e.Value);
            }
        }

        //========================================================================
        void LoadComPortList()
        {
            // The list is rebuilt from the ports the system reports now, so a refresh drops ports
            // that have gone away.
            cmbComPort.Items.Clear();
            foreach (string p in SerialPort.GetPortNames())
            {
                cmbComPort.Items.Add(p);
            }
            // Selects the last listed port. With COM1 and COM3 listed it picks COM3; with none,
            // Count - 1 is -1, nothing is selected and _comPort becomes empty.
            cmbComPort.SelectedIndex = (cmbComPort.Items.Count - 1);
            _comPort = cmbComPort.Text;
        }

        //========================================================================
        private void LoadData()
        {
            // Each operation opens its own short-lived context. _reader is therefore a detached
            // object once this block ends, and SaveData attaches a fresh object rather than this
            // one.
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                // Yields null for an id with no row, and the form then stays in new-reader mode.
                _reader = context.Readers.FirstOrDefault(x => x.ReaderID == _readerId);

                // Reading a card needs a saved reader, because btReadCard_Click sends the stored
                // reader to ReaderUtil.
                btMasterCard1.Enabled = _reader != null;
                btMasterCard2.Enabled = _reader != null;
                btSpecialCard.Enabled = _reader != null;

                // For a new reader only the three card boxes are filled with defaults. The other
                // controls keep their designer values: both times at 1 and no combo selection.
                if (_reader == null)
                {
                    tbMasterCard1.Text = Res.DefaultMaster1Code;
                    tbMasterCard2.Text = Res.DefaultMaster2Code;
                    tbSpecialCard.Text = Res.DefaultSpecialCode;
                }
                else
                {
                    lbReaderTitle.Text = _reader != null ? _reader.ReaderName : Res.NewReaderName;

                    // Forced to the default address in memory only. No SaveChanges follows, so the
                    // stored row keeps its value, but btReadFromReader_Click addresses the device
                    // with this default.
                    _reader.ReaderAddress = ReaderUtil.DefDevAddress;

                    tbReaderName.Text = _reader.ReaderName;
                    tbProcessorID.Text = _reader.ProcessorID;

                    // A null column becomes -1, which clears the selection. A stored value beyond
                    // the list length makes the setter throw ArgumentOutOfRangeException.
                    cmbLockTriggerMode.SelectedIndex = _reader.TriggerMode ?? -1;

                    cmbReaderLocalization.SelectedIndex = _reader.ReaderLocalization ?? -1;

                    cmbLockControlMode.SelectedIndex = _reader.LockMode ?? -1;

                    // NumericUpDown throws when given a value outside its range, which is 1..25
                    // for the trigger time and 0..25 for the door time. A null column takes the
                    // ReaderUtil default instead.
                    nudLockTriggerTime.Value = _reader.LockTriggerTime ?? ReaderUtil.DefaultLockTriggerTime;

                    nudDoorOpenMaxTime.Value = _reader.DoorOpenMaxTime ?? ReaderUtil.DefaultDoorOpenMaxTime;

                    // A null or empty stored code shows the default code, so the box never starts
                    // empty for a saved reader.
                    tbMasterCard1.Text = !String.IsNullOrEmpty(_reader.MasterCard1) ? _reader.MasterCard1 : Res.DefaultMaster1Code;

                    tbMasterCard2.Text = !string.IsNullOrEmpty(_reader.MasterCard2) ? _reader.MasterCard2 : Res.DefaultMaster2Code;

                    tbSpecialCard.Text = !string.IsNullOrEmpty(_reader.SpecialCard) ? _reader.SpecialCard : Res.DefaultSpecialCode;

                    cmbBuzzerControlMode.SelectedIndex = _reader.BuzzerControlMode ?? -1;

                    cmbBuzzerAlarmMode.SelectedIndex = _reader.BuzzerAlarmMode ?? -1;

                    // The password box is a plain digit-only text box; its text becomes the stored
                    // password at the next save.
                    tbPassword.Text = _reader.Password;
                }
            }
        }

        //========================================================================
        static bool ReaderExists(Reader reader)
        {
            // Reports a conflict when any other reader (a different ReaderID) has the same name or
            // the same processor ID. For a new reader, ReaderID is 0, so every stored reader is
            // compared.
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                return context.Readers.Any(x => (x.ReaderName == reader.ReaderName || x.ProcessorID == reader.ProcessorID) &&
                                               x.ReaderID != reader.ReaderID);
            }
        }

        //========================================================================
        void GetReaderData(out Reader reader)
        {
            // Builds a new object from the controls rather than changing _reader. SaveData marks
            // it Modified as a whole, so any Reader column not set here is written back with its
            // default value. The casts to short cut off the decimal part of the spinners, which
            // show whole numbers.
            reader = new Reader()
            {
                ReaderID = _readerId,
                ReaderName = tbReaderName.Text,
                ReaderAddress = ReaderUtil.DefDevAddress,
                ProcessorID = tbProcessorID.Text,
                LockTriggerTime = (short)nudLockTriggerTime.Value,
                DoorOpenMaxTime = (short)nudDoorOpenMaxTime.Value,
                MasterCard1 = tbMasterCard1.Text != "" ? tbMasterCard1.Text : Res.DefaultMaster1Code,
                MasterCard2 = tbMasterCard2.Text != "" ? tbMasterCard2.Text : Res.DefaultMaster2Code,
                SpecialCard = tbSpecialCard.Text != "" ? tbSpecialCard.Text : Res.DefaultSpecialCode
            };

            // An unselected combo leaves its nullable column null instead of storing -1; the same
            // check guards the other combos below.
            if (cmbLockTriggerMode.SelectedIndex != -1)
            {
                reader.TriggerMode = (short)cmbLockTriggerMode.SelectedIndex;
            }

            // Set to 1 for every save and send, since the form has no control for it.
            reader.WiegandSignalMode = 1;

            if (cmbReaderLocalization.SelectedIndex != -1)
            {
                reader.ReaderLocalization = (short)cmbReaderLocalization.SelectedIndex;
            }

            if (cmbLockControlMode.SelectedIndex != -1)
            {
                reader.LockMode = (short)cmbLockControlMode.SelectedIndex;
            }

            if (cmbBuzzerControlMode.SelectedIndex != -1)
            {
                reader.BuzzerControlMode = (short)cmbBuzzerControlMode.SelectedIndex;
            }

            if (cmbBuzzerAlarmMode.SelectedIndex != -1)
            {
                reader.BuzzerAlarmMode = (short)cmbBuzzerAlarmMode.SelectedIndex;
            }

            // Copied even when empty; the clear and default password buttons rely on an empty box
            // producing an empty stored password.
            reader.Password = tbPassword.Text;
        }

        //========================================================================
        static bool CardExists(Reader reader, out int i)
        {
            // Tests the three special codes in a fixed order against cards already assigned to
            // this reader as user cards. It reports the first match as 1, 2 or 3, or 0 for none.
            // If both MASTER #2 and the special code are in use, i is 2 and only that conflict is
            // reported.
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                if (context.Cards.Include(r => r.CardInReaders).Any(x => x.CodeValue == reader.MasterCard1 && x.CardInReaders.Any(r => r.ReaderID == reader.ReaderID)))
                {
                    i = 1;
                }
                else if (context.Cards.Include(r => r.CardInReaders).Any(x => x.CodeValue == reader.MasterCard2 && x.CardInReaders.Any(r => r.ReaderID == reader.ReaderID)))
                {
                    i = 2;
                }
                else if (context.Cards.Include(r => r.CardInReaders).Any(x => x.CodeValue == reader.SpecialCard && x.CardInReaders.Any(r => r.ReaderID == reader.ReaderID)))
                {
                    i = 3;
                }
                else
                {
                    i = 0;
                }
                // True exactly when one of the three checks matched, so callers can switch on i
                // only after a true result.
                return i != 0;
            }
        }

        //========================================================================
        void SaveData()
        {
            // Collects, validates and stores in that order. A duplicate reader or a conflicting
            // card code stops the save with a message and leaves _reader and the database
            // unchanged.
            Reader reader;
            GetReaderData(out reader);
            if (reader == null)
            {
                return;
            }

            if (ReaderExists(reader))
            {
                // The shared error dialog shows the message; returning here means _reader still
                // holds the previous password and values.
                AppUtil.ShowError(Res.ReaderExists);
                return;
            }

            int i;
            if (CardExists(reader, out i))
            {
                // Only the conflicting box is reset to the last saved code, and the user's other
                // edits stay in the form.
                switch (i)
                {
                    case 1:
                        AppUtil.ShowError(Res.Master1UsedAsUserCode);
                        tbMasterCard1.Text = _reader.MasterCard1;
                        break;

                    case 2:
                        AppUtil.ShowError(Res.Master2UsedAsUserCode);
                        tbMasterCard2.Text = _reader.MasterCard2;
                        break;

                    case 3:
                        AppUtil.ShowError(Res.SpecialUsedAsUserCode);
                        tbSpecialCard.Text = _reader.SpecialCard;
                        break;

                }
                return;
            }

            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Attach plus Modified issues an update of every mapped column for an existing
                    // id. Add inserts a new row, and after SaveChanges the key generated by the
                    // database is in reader.ReaderID.
                    if (reader.ReaderID > 0)
                    {
                        context.Readers.Attach(reader);
                        context.Entry(reader).State = EntityState.Modified;
                    }
                    else
                    {
                        context.Readers.Add(reader);
                        context.Entry(reader).State = EntityState.Added;
                    }

                    // Runs the insert or update; a database error goes to the catch below and
                    // _reader is not replaced.
                    context.SaveChanges();

                    // From here on, device calls use the values just saved, including the new
                    // password. The password buttons read it right after calling SaveData.
                    _reader = reader;

                    lbReaderTitle.Text = _reader != null ? _reader.ReaderName : Res.NewReaderName;

                    btMasterCard1.Enabled = _reader != null;
                    btMasterCard2.Enabled = _reader != null;
                    btSpecialCard.Enabled = _reader != null;

                    if (_reader != null)
                    {
                        // Keeps later saves as updates and lets the access list and the code
                        // upload find the new reader's assignments.
                        _readerId = _reader.ReaderID;
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is shown in FormError and not rethrown, so a caller such as the
                // password buttons carries on and has to check _reader itself.
                FormError _frmError = new FormError();
                _frmError.ShowDialog(e);
            }
        }

        //========================================================================
        void GetReaderAccesses()
        {
            // Fills the access tab with every card assigned to this reader and its owner's names.
            // The wait cursor is always reset in finally.
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var dbCards = context.Cards;
                    var dbReaders = context.Readers.Where(x => x.ReaderID == _readerId);
                    var dbCardInReaders = context.CardInReaders;

                    // Selects cards whose CardInReaders contain this reader. ReaderName is taken
                    // from the matching assignment, and InReader is always true, so no row is
                    // greyed by olvAccess_FormatRow.
                    var dbRecords = dbCards.Include(p => p.Person).Include(cr => cr.CardInReaders).Where(r => r.CardInReaders.Select(x => x.ReaderID).Contains(_readerId)).Select(s => new AccessedCard
                    {
                        CardId = s.CardID,
                        CodeValue = s.CodeValue,
                        PersonId = s.PersonID,
                        LastName = s.Person.LastName,
                        FirstName = s.Person.FirstName,
                        DisplayName = s.Person.DisplayName,
                        ReaderName = s.CardInReaders.Where(r => r.ReaderID == _readerId).Select(r => r.Reader.ReaderName).FirstOrDefault(),
                        InReader = true
                    });

                    // ToList runs the query inside the using block, while the context is still
                    // open.
                    olvAccess.SetObjects(dbRecords.ToList());
                }

            }
            catch (Exception e)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(e);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        void FindDevices()
        {
            // Asks for search settings first; cancelling the dialog changes nothing, not even the
            // port selection.
            using (new WaitCursor())
            {
                FormFindDevices formFindDevices = new FormFindDevices();
                ReaderUtil.FindDevicesParams p;
                if (!formFindDevices.GetFindParams(out p))
                {
                    return;
                }

                // Clearing the selection also clears _comPort through the change handler. It stays
                // empty if no device answers.
                cmbComPort.SelectedIndex = -1;

                // Asks for every device found (not just the first) in bus mode, over the chosen
                // ports, speeds and address range.
                var ports = FindControllers(false, true, p.PortNumList, p.BaudRateList, p.MinDevNumber, p.MaxDevNumber);
                if (ports.Count > 0)
                {
                    // Only the port part of the first "COM<port>/<baud>/<address>" result is used;
                    // a port that the system does not list (Mono lists only /dev names) is added.
                    if (!cmbComPort.Items.Contains(ports[0].Split('/')[0])) cmbComPort.Items.Add(ports[0].Split('/')[0]);
                    // Setting Text on a drop-down list selects the matching item and fires the
                    // change handler, which updates _comPort. For a result "COM3/38400/5" the port
                    // becomes COM3, and the speed and address parts are not kept.
                    cmbComPort.Text = ports[0].Split('/')[0];
                }
            }
        }

        #endregion // Private methods

        #region Button actions

        //========================================================================
        private void btSave_Click(object sender, EventArgs e)
        {
            // SaveData reports its own errors; this catch also covers failures before its inner
            // try, such as the duplicate and card checks.
            try
            {
                SaveData();
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
        }

        //========================================================================
        private void btConfigSend_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderConfigSendConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            Reader reader;
            // The device gets the values currently in the controls, so configuration can be sent
            // without saving first. The call still authenticates with the password inside that
            // object, which is the text box value.
            GetReaderData(out reader);

            try
            {
                Cursor = Cursors.WaitCursor;
                // A false result from ReaderUtil is treated as no connection; exceptions go to the
                // error dialog instead.
                if (!ReaderUtil.WriteConfiguration(_comPort, reader))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btRestoreDefaults_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderRestoreDefaultsConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Authenticates with the saved password in _reader, so a password typed but not
                // saved is not used.
                if (!ReaderUtil.RestoreDefaults(_comPort, _reader.Password))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btLockTrigger_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Releases the lock at once, with no confirmation, unlike the other device
                // actions.
                if (!ReaderUtil.ReleaseLockTrigger(_comPort, _reader.Password))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btEventMaskClear_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderEventMaskClearConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Clears the device's event mask using the saved password.
                if (!ReaderUtil.EventMaskClear(_comPort, _reader.Password))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btCodesClear_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderCodesClearConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Erases every code stored in the device; the database assignments are not
                // touched.
                if (!ReaderUtil.CodesClear(_comPort, _reader.Password))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btCodes_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                List<ReaderCode> records;
                // On success the device's code list replaces the left preview list.
                // btCodesImport_Click takes its codes from that list, so a read must come before
                // an import.
                if (!ReaderUtil.ReadCodes(_comPort, _reader.Password, out records))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                    return;
                }

                olvCodes.SetObjects(records);
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btReaderInfo_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // Root rows and other header rows (empty value) can be expanded, and so can the
                // three mask registers, whose values are decoded into one child row per bit.
                tlvReaderInfo.CanExpandGetter = delegate (object x)
                {
                    return ((ReaderInfo)x).Value == "" ||
                            ((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.EventRegister.IoEventMask) ||
                            ((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.EventRegister.IoStateMask) ||
                            ((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.EventRegister.CodeStateMask);
                };

                // Captured by the children delegate. Each device read there ANDs its result into
                // it, so a single failed read is enough to show the warning below.
                bool finalRes = true;
                tlvReaderInfo.ChildrenGetter = delegate (object x)
                {
                    List<ReaderInfo> outData = null;
                    bool res = true;
                    if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.EventRegister.IoEventMask))
                    {
                        outData = EventRecord.DecodeEventMask(((ReaderInfo)x).Value);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.EventRegister.IoStateMask))
                    {
                        outData = EventRecord.DecodeIoStateMask(((ReaderInfo)x).Value);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.EventRegister.CodeStateMask))
                    {
                        outData = EventRecord.DecodeCodeStateMask(((ReaderInfo)x).Value);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.Information))
                    {
                        // Each root key triggers its own device read when its children are
                        // requested; the read only starts when the tree asks for that node's
                        // children.
                        res = ReaderUtil.ReadReaderInfo(_comPort, _reader.Password, out outData);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.Configuration))
                    {
                        res = ReaderUtil.ReadConfiguration(_comPort, _reader.Password, out outData);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.Status))
                    {
                        res = ReaderUtil.ReaderStatusInfo(_comPort, _reader.Password, out outData);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.CodeIndex))
                    {
                        res = ReaderUtil.ReadCodeIndex(_comPort, _reader.Password, out outData);
                    }
                    else if (((ReaderInfo)x).Key == ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.EventRegister))
                    {
                        res = ReaderUtil.ReadEventRegister(_comPort, _reader.Password, out outData);
                    }

                    finalRes &= res;

                    // A failed or unmatched read yields an empty list, so the header row stays
                    // with no children instead of failing.
                    return outData ?? (new List<ReaderInfo>());
                };

                // Five root rows with empty values, one per kind of device data; their keys are
                // what the children delegate matches on.
                List<ReaderInfo> rootRecords = new List<ReaderInfo>() {
                new ReaderInfo(ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.Information), "", ""),
                new ReaderInfo(ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.Configuration), "", ""),
                new ReaderInfo(ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.Status), "", ""),
                new ReaderInfo(ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.CodeIndex), "", ""),
                new ReaderInfo(ReaderUtil.GetDictString(ReaderUtil.ReaderInfoType.EventRegister), "", "")
            };
                tlvReaderInfo.SetObjects(rootRecords);
                // Expanding all nodes here makes every device read, and every mask decoding,
                // happen now. That is why finalRes can be checked right after.
                tlvReaderInfo.ExpandAll();
                tlvReaderInfo.TreeColumnRenderer.LinePen = new Pen(Color.LightGray, 0.5f) { DashStyle = DashStyle.Dot };

                // Shown once for the whole tree, even if only one of the five reads failed.
                if (!finalRes)
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btAccess_Click(object sender, EventArgs e)
        {
            GetReaderAccesses();
        }

        //========================================================================
        private void btCodesSend_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderCodesSendConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            // Collects the codes assigned to this reader from the database and sends them to the
            // device. The device list is erased first and then written, so if the write fails the
            // device may be left without its codes.
            List<ReaderCode> codeRecords = new List<ReaderCode>();
            try
            {
                Cursor = Cursors.WaitCursor;
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var records = context.CardInReaders.Include(p => p.Card.Person).Where(x => x.ReaderID == _readerId).Select(s => new ReaderCode() { Code = s.Card.CodeValue, UserInfo = s.Card.Person.DisplayName });
                    // When the list reaches MaxCodeCount the user is asked whether to go on. Yes
                    // sends the first MaxCodeCount codes; No cancels without touching the device.
                    foreach (var r in records)
                    {
                        codeRecords.Add(new ReaderCode() { Code = r.Code, UserInfo = r.UserInfo });
                        if (codeRecords.Count == ReaderUtil.MaxCodeCount)
                        {
                            if (AppUtil.ShowConfirm(string.Format(
                                    Res.MaxCodeCountExceeded, ReaderUtil.MaxCodeCount, ReaderUtil.MaxCodeCount)) != DialogResult.Yes)
                            {
                                // Returning inside try still runs the finally block, which
                                // restores the cursor.
                                return;
                            }
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
                // A database failure stops here, before the device is cleared.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // With no assigned codes nothing is sent, and the device keeps the codes it already
            // has.
            if (codeRecords.Count == 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Writing runs only after a successful clear, and one warning covers a failure in
                // either step.
                bool res = ReaderUtil.CodesClear(_comPort, _reader.Password);
                if (res)
                {
                    res = ReaderUtil.WriteCodes(_comPort, _reader.Password, codeRecords);
                }
                if (!res)
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btPasswordSet_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderPasswordSetConfirmMessage) != DialogResult.Yes)
            {
                return;
            }


            try
            {
                Cursor = Cursors.WaitCursor;

                // The device is told to change from the old password to the saved one. If SaveData
                // stops on a validation error, _reader is unchanged and both arguments are the
                // same old password.
                string lastPassword = _reader.Password;
                SaveData();
                // _reader.Password is read after SaveData, so it is the value just stored, not the
                // text box text.
                if (!ReaderUtil.PasswordSet(_comPort, lastPassword, _reader.Password))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btPasswordClear_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderPasswordClearConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // The database password is emptied before the device is told to clear it; the
                // device call still uses the previous password. A save stopped by a validation
                // error leaves the password in _reader, and the device keeps it too.
                string lastPassword = _reader.Password;
                tbPassword.Text = "";
                SaveData();
                // A non-empty password here means the save did not go through, and the device call
                // is skipped.
                if (!string.IsNullOrEmpty(_reader.Password))
                    return;
                if (!ReaderUtil.PasswordClear(_comPort, lastPassword))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btPasswordDefault_Click(object sender, EventArgs e)
        {
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ReaderPasswordDefaultConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // As when clearing the password: the device is addressed with the password it
                // holds, and is left alone when the save is stopped.
                string lastPassword = _reader.Password;
                tbPassword.Text = "";
                SaveData();
                // Same check as when clearing: the device is only reset once the database holds an
                // empty password.
                if (!string.IsNullOrEmpty(_reader.Password))
                    return;
                if (!ReaderUtil.PasswordDefault(_comPort, lastPassword))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                }
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btReaderSearch_Click(object sender, EventArgs e)
        {
            // The port list is refreshed first, so FindDevices can select ports that appeared
            // since the form opened.
            LoadComPortList();
            FindDevices();
        }

        //========================================================================
        private void btReadFromReader_Click(object sender, EventArgs e)
        {
            // Reads the device's configuration and processor registers and puts them in the
            // controls without saving. A later Save stores them.
            if (_reader == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Uses the fixed baud rate, the address in _reader (set to the default by LoadData
                // or GetReaderData), and the saved password.
                ModbusTransaction transaction = new ModbusTransaction(_comPort, _baudRate, (byte)_reader.ReaderAddress, _reader.Password);
                transaction.TransactionType = ModbusTransaction.ModbusTranType.MttReaderConfiguration;

                // Fills transaction.RegValues with the configuration registers; the register
                // numbers below depend on that layout.
                if (!Program.MainController.ProcessConfigRequest(ref transaction))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                    return;
                }

                long masterCard1 = 0;
                // Each card code spans four 16-bit registers, most significant first. The values
                // 0x0000, 0x0012, 0x3456 and 0x789A give 0x123456789A, which X10 prints as
                // 123456789A. A smaller value is padded with leading zeros to ten digits.
                for (int i = 4; i <= 7; i++)
                {
                    masterCard1 = masterCard1 * 0x10000 + transaction.RegValues[i];
                }

                long masterCard2 = 0;
                for (int i = 8; i <= 11; i++)
                {
                    masterCard2 = masterCard2 * 0x10000 + transaction.RegValues[i];
                }

                long specialCard = 0;
                for (int i = 12; i <= 15; i++)
                {
                    specialCard = specialCard * 0x10000 + transaction.RegValues[i];
                }

                // Two settings can share one register: register 1 = 0x0201 gives localization 2
                // (high byte) and lock control mode 1 (low byte). An index outside a list throws,
                // and the catch shows it.
                cmbLockTriggerMode.SelectedIndex = transaction.RegValues[0] % 0x100;
                cmbReaderLocalization.SelectedIndex = transaction.RegValues[1] / 0x100;
                cmbLockControlMode.SelectedIndex = transaction.RegValues[1] % 0x100;

                // The registers count tenths of a second, so 50 shows as 5. A value that maps
                // outside the spinner's range throws ArgumentOutOfRangeException into the catch.
                nudLockTriggerTime.Value = (decimal)(transaction.RegValues[2] * 0.1);
                nudDoorOpenMaxTime.Value = (decimal)(transaction.RegValues[3] * 0.1);

                tbMasterCard1.Text = masterCard1.ToString("X10").Right(tbMasterCard1.MaxLength);
                tbMasterCard2.Text = masterCard2.ToString("X10").Right(tbMasterCard1.MaxLength);
                tbSpecialCard.Text = specialCard.ToString("X10").Right(tbMasterCard1.MaxLength);

                // Register 16 holds both buzzer settings: the control mode in the high byte and
                // the alarm mode in the low byte.
                cmbBuzzerControlMode.SelectedIndex = transaction.RegValues[16] / 0x100;
                cmbBuzzerAlarmMode.SelectedIndex = transaction.RegValues[16] % 0x100;

                // The same open transaction is reused for the second read; only the transaction
                // type changes.
                transaction.TransactionType = ModbusTransaction.ModbusTranType.MttReaderInfo;

                if (!Program.MainController.ProcessConfigRequest(ref transaction))
                {
                    AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                    return;
                }

                string strID = "";
                // Registers 11 to 15 are joined as four hex digits each, giving 20 characters:
                // 0x1A2B followed by 0x0003 gives 1A2B0003.
                for (int i = 11; i <= 15; i++)
                {
                    strID += transaction.RegValues[i].ToString("X4");
                }
                tbProcessorID.Text = strID;
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //========================================================================
        private void btReadCard_Click(object sender, EventArgs e)
        {
            // Shared by the three card buttons; sender decides which box receives the code.
            if (_reader == null)
            {
                return;
            }

            string codeValue;
            // A false result means the device could not be reached. A true result with a null code
            // means nothing was read, and the boxes are left as they are.
            if (!ReaderUtil.ReadCodeValue(_comPort, _baudRate, _reader, out codeValue))
            {
                AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                return;
            }

            if (codeValue == null)
            {
                return;
            }

            if (sender == btMasterCard1)
            {
                tbMasterCard1.Text = codeValue;
            }
            else if (sender == btMasterCard2)
            {
                tbMasterCard2.Text = codeValue;
            }
            else if (sender == btSpecialCard)
            {
                tbSpecialCard.Text = codeValue;
            }

        }

        //========================================================================
        private void btCodesImport_Click(object sender, EventArgs e)
        {
            // Imports the codes shown in the preview list into the database. Existing cards not
            // yet tied to this reader are linked to it. Each unknown code gets a new person, a new
            // card and a link. Only the new codes are counted in the final message.
            if (_reader == null)
            {
                return;
            }

            if (AppUtil.ShowConfirm(Res.ImportCodesConfirmMessage) != DialogResult.Yes)
            {
                return;
            }

            // Taken from the saved reader, so the import always targets the stored id.
            long readerId = _reader.ReaderID;
            int checkedCodeCount = 0;

            try
            {
                Cursor = Cursors.WaitCursor;
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    // Codes come from the preview list filled by btCodes_Click; if it was never
                    // read, the list is empty and nothing is imported.
                    var codeRecords = olvCodes.Objects.Cast<ReaderCode>().ToList();
                    var allCards = context.Cards.ToList();
                    // Cards already tied to this reader; Except removes them, so a card is not
                    // linked to the same reader twice.
                    var readerCards = context.CardInReaders.Where(r => r.ReaderID == readerId).Select(c => c.Card).ToList();

                    // Dodanie kodów w bazie nie przypisanych do urządzenia
                    var diffCards = allCards.Where(c => codeRecords.Select(d => d.Code).Contains(c.CodeValue)).Except(readerCards).Select(x => x.CardID).ToList();
                    if (diffCards.Count > 0)
                    {
                        // One insert per card id, joined into a single batch; the values are
                        // numeric ids read from the database.
                        string cmds = diffCards.Aggregate("", (current, cardId) => current + string.Format(@"
INSERT INTO CardInReader (ReaderID, CardID) VALUES ({0}, {1});", readerId, cardId));
                        if (!string.IsNullOrEmpty(cmds))
                        {
                            context.Database.ExecuteSqlCommand(cmds);
                            context.SaveChanges();
                        }
                    }

                    // Dodanie kodów i ich przypisanie do urządzenia
                    List<string> codesExisted = allCards.Select(x => x.CodeValue).ToList();

                    // The next Person and Card IDs are predicted from sqlite_sequence as seq+1, so
                    // the CardInReader rows built below refer to IDs the inserts are expected to
                    // receive. This holds only if both tables get consecutive AUTOINCREMENT IDs
                    // and nothing else inserts between here and the batch. With no sequence row
                    // yet (empty table), the first ID is 1.
                    string strCmd = @"SELECT seq+1 FROM sqlite_sequence WHERE name = 'Person'";
                    // With a stored sequence of 41 the next person is predicted to get 42.
                    int personId = context.Database.SqlQuery<Int32>(strCmd).DefaultIfEmpty(1).First();

                    strCmd = @"SELECT seq+1 FROM sqlite_sequence WHERE name = 'Card'";
                    int cardId = context.Database.SqlQuery<Int32>(strCmd).DefaultIfEmpty(1).First();

                    string insPersons = "";
                    string insCards = "";
                    string insCardInReaders = "";
                    List<object> personParams = new List<object>();
                    List<object> cardParams = new List<object>();

                    // Codes already present on any card are skipped, since step one linked those.
                    // Each remaining code adds one statement to each of the three batches.
                    foreach (var cr in codeRecords.Where(x => !codesExisted.Contains(x.Code)))
                    {
                        // With four braces, "{{{0}}}" renders as "{n}", a parameter slot numbered
                        // by the current parameter count. The first new code gets "VALUES ({0},
                        // '', {0}, '');", and the UserInfo text fills both the last-name and
                        // display-name columns.
                        insPersons +=
                            @"
INSERT INTO Person (LastName, FirstName, DisplayName, Email)" +
                            string.Format(@"
VALUES ({{{0}}}, '', {{{0}}}, '');", personParams.Count);
                        // A null UserInfo or code becomes an empty string, so the parameter lists
                        // stay aligned with their slots.
                        personParams.Add(cr.UserInfo ?? "");

                        // The card row takes the predicted person id as a literal and its code as
                        // a parameter. With personId 42, the first card is "VALUES (42, {0});".
                        insCards +=
                            @"
INSERT INTO Card (PersonID, CodeValue)" +
                            string.Format(@"
VALUES ({0}, {{{1}}});", personId, cardParams.Count);
                        cardParams.Add(cr.Code ?? "");

                        // Links the predicted card id to this reader; no parameters are needed
                        // here.
                        insCardInReaders +=
                            @"
INSERT INTO CardInReader (ReaderID, CardID)" +
                             string.Format(@"
VALUES ({0}, '{1}');", readerId, cardId);

                        // Both counters advance together, so the n-th person, card and link share
                        // the same offset from the predicted start ids.
                        personId++;
                        cardId++;
                        checkedCodeCount++;
                    }

                    // Persons go first, then cards, then links, because each batch refers to ids
                    // created by the one before it.
                    if (!string.IsNullOrEmpty(insPersons))
                    {
                        context.Database.ExecuteSqlCommand(insPersons, personParams.ToArray());
                        context.SaveChanges();
                    }
                    if (!string.IsNullOrEmpty(insCards))
                    {
                        context.Database.ExecuteSqlCommand(insCards, cardParams.ToArray());
                        context.SaveChanges();
                    }
                    if (!string.IsNullOrEmpty(insCardInReaders))
                    {
                        context.Database.ExecuteSqlCommand(insCardInReaders);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed batch is rolled back, so no code counts as imported.
                checkedCodeCount = 0;
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Runs even after an exception; the count is then 0.
            AppUtil.ShowInfo(string.Format(Res.ImportDataSuccess, checkedCodeCount));
        }

        #endregion // Button actions

        #region Other control actions

        //========================================================================
        private void cmbComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps _comPort equal to the visible selection, including the empty text when the
            // selection is cleared.
            _comPort = cmbComPort.Text;
        }

        //========================================================================
        private void tcReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The access list is loaded from the database each time its tab is opened, so it shows
            // assignments changed elsewhere.
            if (tcReader.SelectedTab == tpAccess)
            {
                GetReaderAccesses();
            }
        }

        //========================================================================
        private void tlvReaderInfo_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Header rows (empty value) are shown in bold; the bold font is made once and
            // disposed with the form, the other rows keep the list's own font.
            if (_headerFont == null)
                _headerFont = new Font(tlvReaderInfo.Font, FontStyle.Bold);
            // The font is chosen per row from the row's value, and header rows have an empty
            // value.
            e.Item.Font = (((ReaderInfo)e.Item.RowObject).Value == "" ?
                          _headerFont :
                          tlvReaderInfo.Font);
        }

        //========================================================================
        private void tbMasterCard1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, control keys such as Backspace, and hex letters. The regex
            // checks only the one typed character, and CharacterCasing Upper turns a to f into
            // capitals. Pasted text is not checked here.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), "^[0-9A-Fa-f]"));
        }

        //========================================================================
        private void tbMasterCard2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the first MASTER card box.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), "^[0-9A-Fa-f]"));
        }

        //========================================================================
        private void tbSpecialCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the MASTER card boxes.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), "^[0-9A-Fa-f]"));
        }

        //========================================================================
        private void olvAccess_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Greys rows whose access value is false. A row with no value keeps the default
            // colour.
            e.UseCellFormatEvents = true;
            if (e.ListView.GetSubItem(e.RowIndex, olcInReader.Index).ModelValue == null)
            {
                return;
            }

            // The value is parsed from its text form, which is "True" or "False" for a bool.
            bool status = bool.Parse(e.ListView.GetSubItem(e.RowIndex, olcInReader.Index).ModelValue.ToString());
            e.Item.ForeColor = (status ? SystemColors.WindowText : Color.Gray);
        }

        private void olvAccess_FormatCell(object sender, FormatCellEventArgs e)
        {
        }

        //========================================================================
        private void tbReaderSerialNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys only; the processor ID box is also read-only and disabled,
            // so it is normally filled from the device.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        //========================================================================
        private void tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys only, and the designer limits the box to 16 characters.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        #endregion // Other control actions

        /// <summary>
        /// Probes each port, baud rate and address with a status register read and returns hits as
        /// "COM&lt;port&gt;/&lt;baud&gt;/&lt;address&gt;". The first pass tries only the default
        /// address, and the second tries the rest of the range. An exception is shown in FormError
        /// and the hits found so far are returned.
        /// </summary>
        public List<string> FindControllers(bool findFirstOnly, bool rs485, List<short> portNums, List<int> baudRates, byte minDevNum, byte maxDevNum)
        {
            List<string> controllers = new List<string>();
            List<short> testPortNums = new List<short>();
            int brMin = 0;

            if (baudRates == null)
            {
                // Without a list, 38400 and then 19200 are tried.
                baudRates = new List<int>() { 38400, 19200 };
            }
            if (portNums == null)
            {
                // Port names are turned into numbers by removing "COM", so this expects names of
                // the form COMn.
                portNums = SerialPort.GetPortNames().Select(comPortName => { return short.Parse(comPortName.Replace("COM", "")); }).ToList();
            }

            // A zero bound means the default address, so 0 and 0 probe only that address.
            if (minDevNum == 0)
            {
                minDevNum = ReaderUtil.DefDevAddress;
            }
            if (maxDevNum == 0)
            {
                maxDevNum = ReaderUtil.DefDevAddress;
            }

            // When the default address lies outside the requested range, the default-only pass is
            // skipped. With the default inside the range, pass 0 probes it alone and pass 1 probes
            // the rest.
            if ((ReaderUtil.DefDevAddress < minDevNum) || (ReaderUtil.DefDevAddress > maxDevNum))
            {
                brMin = 1;
            }

            // A single transaction is reused for every probe. Its port, speed and address are
            // changed before each read, and the port name given here is replaced at once.
            ModbusTransaction transaction = new ModbusTransaction("COM1", ModbusCommon.BaudRateValues[ModbusCommon.BaudRate.Br38400], ReaderUtil.DefDevAddress, "");

            try
            {
                for (int br = brMin; br <= 1; br++)
                {
                    byte firstDevNum, lastDevNum;
                    if (br == 0)
                    {
                        firstDevNum = lastDevNum = ReaderUtil.DefDevAddress;
                    }
                    else
                    {
                        firstDevNum = minDevNum;
                        lastDevNum = maxDevNum;
                    }

                    foreach (short portNum in portNums)
                    {
                        if (testPortNums.Contains(portNum))
                        {
                            continue;
                        }

                        // An open connection from the previous port is closed before PortName
                        // changes.
                        if (transaction.Connected)
                        {
                            transaction.CloseConnection();
                        }

                        transaction.SerialPort.PortName = "COM" + portNum;

                        bool portDone = false;
                        foreach (int baudRate in baudRates)
                        {
                            for (byte devNum = firstDevNum; devNum <= lastDevNum; devNum++)
                            {
                                // The default address was already probed in the first pass, so the
                                // second pass skips it.
                                if ((br == 1) && (devNum == ReaderUtil.DefDevAddress))
                                {
                                    continue;
                                }

                                transaction.SerialPort.BaudRate = baudRate;
                                transaction.DevAddress = devNum;

                                // The connection stays open between probes on the same port, so
                                // each probe does not reopen it.
                                if (transaction.ReadRecordsAndKeepConnection(ReaderUtil.RegStatusAddress))
                                {
                                    controllers.Add(string.Format("COM{0}/{1}/{2}", portNum, baudRate, devNum));

                                    // In first-only mode the port is closed and the single hit is
                                    // returned at once.
                                    if (findFirstOnly)
                                    {
                                        transaction.CloseConnection();
                                        return controllers;
                                    }
                                    // Outside bus mode a port is taken to hold one device, so the
                                    // first hit ends the baud and address loops for that port. In
                                    // bus mode (as FindDevices calls it) every address and speed
                                    // is still tried.
                                    if (!rs485)
                                    {
                                        portDone = true;
                                        break;
                                    }
                                }
                            }

                            if (portDone)
                            {
                                break;
                            }
                        }

                        if (!portDone && transaction.Connected)
                        {
                            transaction.CloseConnection();
                        }
                        transaction.CloseConnection();
                    }
                }

                // The port is closed once all passes are done, and the list may be empty.
                transaction.CloseConnection();
                return controllers;
            }
            catch (Exception ex)
            {
                FormError _frmError = new FormError();
                _frmError.ShowDialog(ex);
                // The serial port is closed directly after an error, and the partial result is
                // returned.
                transaction.SerialPort.Close();
                return controllers;
            }
        }
    }
}
