/*
 * Exercises FormReader, ReaderUtil and ModbusTransaction against a ReaderStandIn process on
 * /dev/ttyUSB3, along with some database-only checks of reader records. xUnit creates a new
 * instance for each test, so the constructor gives every test its own empty database and a short
 * WriteReadSleepTime. Device tests start ReaderStandIn in a using block, open the form through
 * Open so that its port list points at the device, and click the form's buttons. They often
 * confirm the result by reading the reader back through ReaderUtil directly. Without ReaderStandIn
 * the same buttons report a failed connection, and the last tests drive ModbusTransaction against
 * an unanswered address and a pseudo-terminal that hangs up.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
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
    /// The reader window (FormReader) against the device stand-in.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>
        /// Must match the link ReaderStandIn is started with in each test, since Open and the
        /// ReaderUtil checks both use it.
        /// </summary>
        private const string Port = "/dev/ttyUSB3";

        public ReaderTests()
        {
            TestEnv.NewDatabase();
            // This runs before every test because it sits in the constructor, and the static keeps
            // the value for later tests as well.
            ModbusCommon.WriteReadSleepTime = 10;
        }

        /// <summary>
        /// The reader window of a saved reader with the stand-in's port chosen in the port list.
        /// </summary>
        private static FormReader Open(Reader reader, string port = Port)
        {
            // The form is bound, by its ID, to a reader already in the database.
            var form = new FormReader(reader.ReaderID);
            form.Show();
            // Choosing the item selects the port that the form's device commands then use.
            Ui.Get<ToolStripComboBox>(form, "cmbComPort").SelectedItem = port;
            return form;
        }

        private static List<ReaderInfo> Configuration()
        {
            // An empty password matches a reader with no password set, and a failed read fails the
            // test here.
            Assert.True(ReaderUtil.ReadConfiguration(Port, "", out var info));
            return info;
        }

        [Fact]
        public void ReaderIsSavedAndDuplicatesOrMasterUserCodesAreRefused()
        {
            var card = Seed.Card("00000000A1", "Nowak");
            var entry = Seed.Reader("Wejście", "00000000000000000001");
            Seed.Access(card, entry);
            var messages = Ui.Run(() =>
            {
                // ID 0 opens the form for a new reader.
                using (var form = new FormReader(0))
                {
                    form.Show();
                    Ui.Get<TextBox>(form, "tbReaderName").Text = "Wyjście";
                    Ui.Get<TextBox>(form, "tbProcessorID").Text = "00000000000000000002";
                    Ui.Click(form, "btSave");
                    Ui.Get<TextBox>(form, "tbReaderName").Text = "Wejście";
                    // Renaming to an existing reader's name is refused with ReaderExists, so the
                    // database still holds only Wejście and Wyjście.
                    Ui.Click(form, "btSave");
                }
                using (var form = new FormReader(entry.ReaderID))
                {
                    form.Show();
                    var master = Ui.Get<TextBox>(form, "tbMasterCard1");
                    // The card has access to this reader, so its code can't be master card 1:
                    // saving shows Master1UsedAsUserCode and resets the field to zeros.
                    master.Text = "00000000A1";
                    Ui.Click(form, "btSave");
                    Assert.Equal("0000000000", master.Text);
                }
            });
            Assert.Equal(new[] { Res.ReaderExists, Res.Master1UsedAsUserCode }, messages);
            Assert.Equal(new[] { "Wejście", "Wyjście" }, Seed.All<Reader>().Select(r => r.ReaderName).OrderBy(n => n));
        }

        [Fact]
        public void AccessTabListsTheCardsOfThisReaderUnderItsName()
        {
            var card = Seed.Card("00000000A1", "Nowak");
            var gate = Seed.Reader("Brama");
            var office = Seed.Reader("Biuro");
            Seed.Access(card, gate);
            Seed.Access(card, office);
            Seed.Card("00000000B2", "Kowalski");
            Ui.Run(() =>
            {
                using (var form = new FormReader(office.ReaderID))
                {
                    form.Show();
                    Ui.Get<TabControl>(form, "tcReader").SelectedTab = Ui.Get<TabPage>(form, "tpAccess");
                    // The card has access to both readers, but the tab shows only the Biuro row,
                    // and Kowalski, who has no access, gets no row.
                    Assert.Equal(new[] { "00000000A1 Biuro" },
                        Ui.Get<ObjectListView>(form, "olvAccess").Objects.Cast<AccessedCard>().Select(r => $"{r.CodeValue} {r.ReaderName}"));
                }
            });
        }

        [Fact]
        public void SettingsAreReadFromTheReaderOnTheChosenPort()
        {
            var reader = Seed.Reader("Wejście");
            using (new ReaderStandIn(Port))
            {
                // The configuration is written straight through ReaderUtil, so the form's read can
                // be compared with known values.
                Assert.True(ReaderUtil.WriteConfiguration(Port, new Reader { WiegandSignalMode = 1, TriggerMode = 1, ReaderLocalization = 2, LockMode = 1, LockTriggerTime = 3, DoorOpenMaxTime = 20,
                    MasterCard1 = "00000000A1", MasterCard2 = "0000000000", SpecialCard = "00000000C3", BuzzerControlMode = 2, BuzzerAlarmMode = 1, Password = "" }));
                var messages = Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        Ui.Click(form, "btReadFromReader");
                        Assert.Equal(ReaderStandIn.ProcessorId, Ui.Get<TextBox>(form, "tbProcessorID").Text);
                        Assert.Equal("00000000A1", Ui.Get<TextBox>(form, "tbMasterCard1").Text);
                        Assert.Equal("00000000C3", Ui.Get<TextBox>(form, "tbSpecialCard").Text);
                        // The stored value 2 maps to combo index 2, so index and value line up for
                        // these fields.
                        Assert.Equal(2, Ui.Get<ComboBox>(form, "cmbReaderLocalization").SelectedIndex);
                        Assert.Equal(2, Ui.Get<ComboBox>(form, "cmbBuzzerControlMode").SelectedIndex);
                        Assert.Equal(3, Ui.Get<NumericUpDown>(form, "nudLockTriggerTime").Value);
                    }
                });
                // No message box appeared, so the read went through without warnings.
                Assert.Empty(messages);
            }
        }

        [Fact]
        public void CommandsChangeTheReader()
        {
            var reader = Seed.Reader("Wejście");
            using (new ReaderStandIn(Port))
            {
                Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        // Index 0 in each combo, then localization 1 and trigger time 1, make a
                        // configuration that differs from the defaults restored later.
                        foreach (var combo in new[] { "cmbLockTriggerMode", "cmbLockControlMode", "cmbBuzzerControlMode", "cmbBuzzerAlarmMode" })
                            Ui.Get<ComboBox>(form, combo).SelectedIndex = 0;
                        Ui.Get<ComboBox>(form, "cmbReaderLocalization").SelectedIndex = 1;
                        Ui.Get<NumericUpDown>(form, "nudLockTriggerTime").Value = 1;
                        Ui.Click(form, "btConfigSend");
                        // Configuration row 2 shows the sent localization index 1 as "Na wyjściu".
                        Assert.Equal("Na wyjściu", Configuration()[2].Value);

                        Ui.Click(form, "btLockTrigger");
                        Assert.True(ReaderUtil.ReadEventRegister(Port, "", out var events));
                        // Triggering the lock sets bit 2 of the event mask and drives the state in
                        // row 2 high.
                        Assert.Equal("00000100", events[0].Value);
                        Assert.True(ReaderUtil.ReaderStatusInfo(Port, "", out var status));
                        Assert.Equal("Wysoki", status[2].Value);

                        Ui.Click(form, "btEventMaskClear");
                        Assert.True(ReaderUtil.ReadEventRegister(Port, "", out events));
                        // Clearing the mask zeroes every bit.
                        Assert.Equal("00000000", events[0].Value);

                        Ui.Click(form, "btRestoreDefaults");
                        // Restoring the defaults, after a confirmation answered Yes, sets the
                        // localization back to "Na wejściu" and row 4 to 5.
                        Assert.Equal("Na wejściu", Configuration()[2].Value);
                        Assert.Equal("5", Configuration()[4].Value);
                    }
                }, DialogResult.Yes);
            }
        }

        [Fact]
        public void CodesAreSentReadImportedAndCleared()
        {
            var reader = Seed.Reader("Wejście");
            Seed.Access(Seed.Card("00000000A1", "Nowak"), reader);
            // Polish letters go to the reader as one byte each and come back the same.
            Seed.Access(Seed.Card("00000000B2", "Żółkiewski"), reader);
            using (new ReaderStandIn(Port))
            {
                var messages = Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        var codes = Ui.Get<ObjectListView>(form, "olvCodes");
                        Ui.Click(form, "btCodesSend");
                        // The codes are sent first and then read back, so the list shows what the
                        // reader holds, each as code, tab and last name.
                        Ui.Click(form, "btCodes");
                        Assert.Equal(new[] { "00000000A1\tNowak", "00000000B2\tŻółkiewski" }, codes.Objects.Cast<ReaderCode>().Select(c => c.ToString()));

                        // A database that lacks the reader's codes gets them, with their people
                        // and the access to this reader.
                        TestEnv.NewDatabase();
                        var again = Seed.Reader("Wejście");
                        // The form still holds the reader from the previous database, so its
                        // private field is swapped for the new one before the import.
                        typeof(FormReader).GetField("_reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, again);
                        // The import adds both cards with their people and gives each card access
                        // to this reader, and the success message reports a count of 2.
                        Ui.Click(form, "btCodesImport");

                        Ui.Click(form, "btCodesClear");
                        Ui.Click(form, "btCodes");
                        // After clearing, reading the codes gives an empty list.
                        Assert.Empty(codes.Objects.Cast<ReaderCode>());
                    }
                }, DialogResult.Yes);
                Assert.Contains(string.Format(Res.ImportDataSuccess, 2), messages);
            }
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                // One access row per card shows that the import linked each card only to the new
                // reader.
                Assert.Equal(new[] { "00000000A1 Nowak 1", "00000000B2 Żółkiewski 1" },
                    context.Cards.OrderBy(c => c.CodeValue).ToList().Select(c => $"{c.CodeValue} {c.Person.LastName} {c.CardInReaders.Count}"));
            }
        }

        [Fact]
        public void InfoTreeShowsEachPartWithTheMasksBitByBit()
        {
            var reader = Seed.Reader("Wejście");
            using (new ReaderStandIn(Port))
            {
                Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        Ui.Click(form, "btReaderInfo");
                        var rows = Ui.Get<TreeListView>(form, "tlvReaderInfo").Items.Cast<OLVListItem>().Select(i => (ReaderInfo)i.RowObject).ToList();
                        // The row count must equal the sum of the rows expected for each part of
                        // the tree, mask bits included.
                        Assert.Equal(5 + 5 + 11 + 6 + 2 + 6 + 4 + 4 + 7, rows.Count);
                        Assert.Contains(rows, r => r.Key == ReaderUtil.ReaderInformationDict[ReaderUtil.ReaderInformation.ProcessorId] && r.Value == ReaderStandIn.ProcessorId);
                        // This is one bit row of a mask, found by its label.
                        Assert.Contains(rows, r => r.Key == "Zwolnienie rygla:");
                    }
                });
            }
        }

        [Fact]
        public void PasswordIsSetClearedAndResetWithTheKey()
        {
            var reader = Seed.Reader("Wejście");
            using (new ReaderStandIn(Port))
            {
                Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        Ui.Get<TextBox>(form, "tbPassword").Text = "1234";
                        Ui.Click(form, "btPasswordSet");
                        // With 1234 set, calls without the password fail and calls with it
                        // succeed.
                        Assert.False(ReaderUtil.ReleaseLockTrigger(Port, ""));
                        Assert.True(ReaderUtil.ReleaseLockTrigger(Port, "1234"));

                        Ui.Click(form, "btPasswordClear");
                        // Clearing removes the password, so an empty one works again.
                        Assert.True(ReaderUtil.ReleaseLockTrigger(Port, ""));

                        Ui.Get<TextBox>(form, "tbPassword").Text = "5678";
                        Ui.Click(form, "btPasswordSet");
                        Assert.False(ReaderUtil.ReleaseLockTrigger(Port, ""));
                        // The default action also removes a password without knowing it, and the
                        // saved reader ends with an empty password.
                        Ui.Click(form, "btPasswordDefault");
                        Assert.True(ReaderUtil.ReleaseLockTrigger(Port, ""));
                    }
                }, DialogResult.Yes);
            }
            Assert.Equal("", Seed.All<Reader>().Single().Password);
        }

        [Fact]
        public void CardButtonWaitsForACardAndCancelLeavesTheField()
        {
            var reader = Seed.Reader("Wejście");
            using (var standIn = new ReaderStandIn(Port))
            {
                // The reader's 8-bit read counter stands at 255: the next card wraps it to 0.
                standIn.Present(string.Join("\n", Enumerable.Repeat("1", 255)));
                // Read by the dialog callback: the first card dialog gets a card presented and the
                // second is cancelled.
                var cancel = false;
                Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        Ui.Click(form, "btMasterCard1");
                        // The 8-digit code is shown left-padded with zeros to ten characters.
                        Assert.Equal("00AB12CD34", Ui.Get<TextBox>(form, "tbMasterCard1").Text);
                        cancel = true;
                        Ui.Click(form, "btSpecialCard");
                        // Cancelling leaves the field at its zeros.
                        Assert.Equal("0000000000", Ui.Get<TextBox>(form, "tbSpecialCard").Text);
                    }
                }, DialogResult.OK, dialog =>
                {
                    // Every dialog opened in this test must be the card-read dialog.
                    Assert.IsType<FormCardRead>(dialog);
                    if (cancel) Ui.Click(dialog, "btCancel");
                    else standIn.Present("AB12CD34");
                });
            }
        }

        [Fact]
        public void DeviceSearchFindsTheReaderOnACom()
        {
            var reader = Seed.Reader("Wejście");
            // Two links lead to the same ReaderStandIn: the form starts on the first, and the
            // search must report the reader under COM7.
            using (new ReaderStandIn(Port, "COM7"))
            {
                Ui.Run(() =>
                {
                    using (var form = Open(reader))
                    {
                        Ui.Click(form, "btReaderSearch");
                        // The port found replaces the chosen one in the combo, and the read that
                        // follows uses it.
                        Assert.Equal("COM7", Ui.Get<ToolStripComboBox>(form, "cmbComPort").Text);
                        Ui.Click(form, "btReadFromReader");
                        Assert.Equal(ReaderStandIn.ProcessorId, Ui.Get<TextBox>(form, "tbProcessorID").Text);
                    }
                }, DialogResult.OK, dialog => Ui.Click(dialog, "btOK"));
            }
            // With ReaderStandIn disposed, the search finds nothing and leaves no port selected,
            // and its dialog is still confirmed with OK.
            Ui.Run(() =>
            {
                using (var form = Open(reader))
                {
                    Ui.Click(form, "btReaderSearch");
                    Assert.Equal(-1, Ui.Get<ToolStripComboBox>(form, "cmbComPort").SelectedIndex);
                }
            }, DialogResult.OK, dialog => Ui.Click(dialog, "btOK"));
        }

        [Fact]
        public void ReaderButtonsWarnWhenTheReaderIsGone()
        {
            var reader = Seed.Reader("Wejście");
            var messages = Ui.Run(() =>
            {
                using (var form = Open(reader))
                {
                    Ui.Click(form, "btLockTrigger");
                    Ui.Click(form, "btReadFromReader");
                }
            });
            // Each button shows ReaderConnectionFailed once.
            Assert.Equal(new[] { Res.ReaderConnectionFailed, Res.ReaderConnectionFailed }, messages);
        }

        [Fact]
        public void NoAnswerOrAModbusExceptionFailsTheTransaction()
        {
            using (new ReaderStandIn(Port))
            {
                var otherAddress = new ModbusTransaction(Port, ReaderUtil.DefBaudRate, 2, "") { TransactionType = ModbusTransaction.ModbusTranType.MttReaderStatus };
                // No device answers address 2, so this request fails.
                Assert.False(Program.MainController.ProcessConfigRequest(ref otherAddress));
                var readOnly = new ModbusTransaction(Port, ReaderUtil.DefBaudRate, ReaderUtil.DefDevAddress, "") { TransactionType = ModbusTransaction.ModbusTranType.MttWriteCodeIndex, InputValues = new[] { 0, 0, 0 } };
                // This hand-built write of the code index fails, yet ReaderUtil.WriteCodeIndex
                // right after it succeeds, so the failed transactions leave the port usable.
                Assert.False(Program.MainController.ProcessConfigRequest(ref readOnly));
                Assert.True(ReaderUtil.WriteCodeIndex(Port, "", 0, 0));
            }
        }

        [Fact]
        public void HangUpDuringAnExchangeFailsTheTransaction()
        {
            // A pseudo-terminal whose other end takes the request and closes: the port then reads 0
            // bytes at once, every time. Run off the port lock, so a hang stays in this test.
            var master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            // grantpt and unlockpt make the slave side openable under the name ptsname returns.
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            // Takes one request on the master side and then closes it, so the port sees the
            // hang-up in the middle of the exchange.
            var hangUp = new Thread(() => { read(master, new byte[64], 64); close(master); });
            hangUp.Start();
            var transaction = new ModbusTransaction(Marshal.PtrToStringAnsi(ptsname(master)), ReaderUtil.DefBaudRate, ReaderUtil.DefDevAddress, "") { TransactionType = ModbusTransaction.ModbusTranType.MttReaderStatus };
            var exchange = Task.Run(() => transaction.Execute());
            // The exchange must end within a second and report failure rather than keep waiting.
            Assert.True(exchange.Wait(1000));
            Assert.False(exchange.Result);
        }

        /// <summary>
        /// These native libc calls for the pseudo-terminal tie this test to a platform whose libc
        /// provides them.
        /// </summary>
        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern System.IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int read(int fd, byte[] buffer, int count);
        [DllImport("libc")] private static extern int close(int fd);
    }
}
