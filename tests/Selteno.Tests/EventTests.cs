/*
 * Covers events added by hand in FormEvent, the main window's event list with its period and name
 * filters and deletion, and the e-mail sent when the main window registers a device event. The
 * mail test runs SmtpServer, a local SMTP process. Its printed messages are queued so the test can
 * read them one at a time, with null meaning none arrived.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
    /// Events: FormEvent, the main window's event list and the e-mail on a registered event.
    /// </summary>
    [Collection("Options file")]
    public class EventTests
    {
        /// <summary>
        /// Writes an event straight to the database with EventType 0, bypassing the forms, so the
        /// list test controls each event's date.
        /// </summary>
        private static void AddEvent(string code, string person, DateTime at)
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                context.Events.Add(new Event { CodeValue = code, PersonName = person, EventDateTime = at, EventType = 0 });
                context.SaveChanges();
            }
        }

        [Fact]
        public void EventIsAddedByHandEditedAndRefusedWithoutCode()
        {
            TestEnv.NewDatabase();
            var card = Seed.Card("00000000A1", "Nowak", "Jan");
            Seed.Reader("Wejście");
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                // This person has no card, and is used below to check that an event without a code
                // is refused.
                context.People.Add(new Person { LastName = "Bezkartowy" });
                context.SaveChanges();
            }
            var messages = Ui.Run(() =>
            {
                using (var form = new FormEvent(0))
                {
                    form.Show();
                    var people = Ui.Get<ComboBox>(form, "cmbPerson");
                    // Picks the card holder by PersonID; the type index set here is replaced by
                    // the edit below.
                    people.SelectedIndex = people.Items.Cast<Person>().ToList().FindIndex(p => p.PersonID == card.PersonID);
                    Ui.Get<ComboBox>(form, "cmbEventType").SelectedIndex = 1;
                    Assert.True(form.SaveData());
                }
                var saved = Seed.All<Event>().Single();
                // Reopening by EventID edits the same row, so the table still holds one event.
                using (var form = new FormEvent(saved.EventID))
                {
                    form.Show();
                    Ui.Get<ComboBox>(form, "cmbEventType").SelectedIndex = 2;
                    Assert.True(form.SaveData());
                }
                using (var form = new FormEvent(0))
                {
                    form.Show();
                    var people = Ui.Get<ComboBox>(form, "cmbPerson");
                    people.SelectedIndex = people.Items.Cast<Person>().ToList().FindIndex(p => p.LastName == "Bezkartowy");
                    // The cardless person gives an event with no code, which SaveData refuses with
                    // the one message asserted below.
                    Assert.False(form.SaveData());
                }
            });
            Assert.Equal(new[] { Res.InvalidOrIncompleteData }, messages);
            var row = Seed.All<Event>().Single();
            Assert.Equal("00000000A1", row.CodeValue);
            // PersonName is the last name then the first name. The reader is the only one seeded,
            // though none was chosen on the form.
            Assert.Equal("Nowak Jan", row.PersonName);
            Assert.Equal("Wejście", row.ReaderName);
            // The edit's type index 2 is what is stored, as EventType.Any, and IsAdded marks the
            // event as made by hand.
            Assert.Equal((long)EventUtil.EventType.Any, row.EventType);
            Assert.True(row.IsAdded);
        }

        [Fact]
        public void EventsAreListedByPeriodAndFilterAndDeleted()
        {
            var database = TestEnv.NewDatabase();
            AddEvent("00000000A1", "Nowak Jan", DateTime.Now);
            AddEvent("00000000B2", "Kowalski Adam", DateTime.Now);
            // This event is 40 days old and falls outside the default period, so the first refresh
            // lists only two.
            AddEvent("00000000A1", "Nowak Jan", DateTime.Today.AddDays(-40));
            var messages = Ui.Run(() =>
            {
                var form = TestEnv.ShowMainForm(database);
                var events = Ui.Get<ObjectListView>(form, "olvEvents");
                var period = Ui.Get<ToolStripComboBox>(form, "cmbEventPeriod");
                var filter = Ui.Get<ToolStripComboBox>(form, "cmbEventPeopleCodes");

                Ui.Click(form, "btEventRefresh");
                Assert.Equal(2, events.Items.Count);
                period.SelectedIndex = (int)EventUtil.EventPeriodFilter.All;
                Ui.Click(form, "btEventRefresh");
                Assert.Equal(3, events.Items.Count);

                Ui.Get<TextBox>(form, "tbPersonName").Text = "nowak";
                Ui.Click(form, "btEventRefresh");
                // Typing a name changes nothing until the people filter is switched to Filtered;
                // then only the two Nowak events show.
                Assert.Equal(3, events.Items.Count);
                filter.SelectedIndex = (int)EventUtil.EventPeopleCodesFilter.Filtered;
                Ui.Click(form, "btEventRefresh");
                Assert.Equal(2, events.Items.Count);

                events.SelectedIndex = 0;
                // Deleting the first row, confirmed by DialogResult.Yes, leaves one row shown and
                // two of the three events in the database.
                Ui.Click(form, "btEventDelete");
                Assert.Equal(1, events.Items.Count);
                form.Close();
            }, DialogResult.Yes);
            Assert.Equal(new[] { Res.EventDeleteConfirmMessage }, messages);
            Assert.Equal(2, Seed.All<Event>().Length);
        }

        [Fact]
        public void RegisteredEventIsMailedOnlyWithSendingOn()
        {
            var database = TestEnv.NewDatabase();
            var card = Seed.Card("00000000A1", "Nowak", "Jan", "jan@example.com");
            var received = new System.Collections.Generic.List<string>();
            using (var smtp = SmtpServer.Start())
            {
                var messages = Ui.Run(() =>
                {
                    var form = TestEnv.ShowMainForm(database);
                    TestEnv.UseClientConfiguration();
                    form.AppOptions.FindOption(AppUtil.AppOption.EmailFromAddress).Value = "selteno@example.com";
                    // Eighteen register values: the six given ones followed by twelve zeros.
                    var regs = new[] { 0, 0x2101, 0, 0, 0, 0xA1 }.Concat(new int[12]).ToArray();
                    // AutoSendEmail is not on yet, so the event is stored but no mail arrives, and
                    // NextMessage waits its three seconds and gives null.
                    form.RegisterEvent(new EventRecord(regs), "0A1B", "Wejście");
                    received.Add(smtp.NextMessage());

                    form.AppOptions.FindOption(AppUtil.AppOption.AutoSendEmail).Value = "True";
                    // Only the second register changes before the same call is repeated with
                    // sending on; this time a message to the card holder's address must arrive.
                    regs[1] = 0x2102;
                    form.RegisterEvent(new EventRecord(regs), "0A1B", "Wejście");
                    received.Add(smtp.NextMessage());
                    form.Close();
                });
                Assert.Empty(messages);
            }
            Assert.Null(received[0]);
            Assert.Contains("Subject: " + Res.EmailSubjectNewEvent, received[1]);
            Assert.Contains("To: jan@example.com", received[1]);
            // Both registered events are stored whether or not a mail was sent.
            Assert.Equal(2, Seed.All<Event>().Length);
        }
    }

    /// <summary>
    /// Python's debugging SMTP server on the port of App.config's mailSettings; NextMessage gives
    /// the next message it printed, or null when none comes within a few seconds.
    /// </summary>
    public sealed class SmtpServer : IDisposable
    {
        private readonly Process _process;
        /// <summary>
        /// Holds finished messages handed from the output-reading thread to NextMessage.
        /// </summary>
        private readonly System.Collections.Concurrent.BlockingCollection<string> _messages = new System.Collections.Concurrent.BlockingCollection<string>();

        private SmtpServer(Process process)
        {
            _process = process;
            // Holds the lines collected since the last END MESSAGE marker; only the output handler
            // touches it.
            var message = "";
            process.OutputDataReceived += (s, e) =>
            {
                // A null line marks the end of the output stream.
                if (e.Data == null) return;
                message += e.Data + "\n";
                if (e.Data.Contains("END MESSAGE")) { _messages.Add(message); message = ""; }
            };
            // The OutputDataReceived handler gets no lines until this call.
            process.BeginOutputReadLine();
        }

        public static SmtpServer Start()
        {
            // -u keeps Python's output unbuffered so that each printed line arrives as soon as it
            // is written, and -n keeps the server from trying to change user.
            var process = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:25")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            var server = new SmtpServer(process);
            // Waits up to five seconds for a TCP connection to port 25 to succeed, and Start
            // returns in either case.
            Ui.WaitFor(() => { try { using (new TcpClient("127.0.0.1", 25)) return true; } catch (SocketException) { return false; } }, 5000);
            return server;
        }

        public string NextMessage()
        {
            // Waits up to three seconds for a message. Regex.Unescape turns the backslash escapes
            // in the printed lines back into characters, so header lines can be matched as plain
            // text.
            return _messages.TryTake(out var message, 3000) ? System.Text.RegularExpressions.Regex.Unescape(message) : null;
        }

        public void Dispose()
        {
            // The server process runs until it is killed here.
            _process.Kill();
            _process.Dispose();
        }
    }
}
