/*
 * Runs the reader controller against ReaderStandIn on a fixed device path. It checks that the
 * controller finds the reader and that only a card known to both the device and the database
 * becomes an event. The first test starts Program.MainController directly. The second writes a
 * code list to the device, opens the main window and waits until its reader connects.
 */
using System.Collections.Generic;
using System.Linq;
using Selteno.Data;
using Selteno.Util;
using Xunit;

namespace Selteno.Tests
{
    /// <summary>
    /// The reader controller as the main window starts it, with the device stand-in.
    /// </summary>
    [Collection("Options file")]
    public class ControllerTests
    {
        private const string Port = "/dev/ttyUSB4";

        [Fact]
        public void ControllerFindsTheReaderByItsProcessorId()
        {
            TestEnv.NewDatabase();
            using (new ReaderStandIn(Port))
            {
                Program.MainController.ControllerFlag = ReaderControllerFlag.ConnectedReadersFlag;
                Program.MainController.Active = true;
                Assert.True(Ui.WaitFor(() => Program.MainController.ConnectedReaderList.ContainsKey(ReaderStandIn.ProcessorId)));
                Assert.Equal(Port, Program.MainController.ConnectedReaderList[ReaderStandIn.ProcessorId][0]);
            }
        }

        [Fact]
        public void KnownCardGivesOneEventAndUnknownCardNone()
        {
            var database = TestEnv.NewDatabase();
            Seed.Card("00000000A1", "Nowak", "Jan");
            Seed.Reader("Wejście", ReaderStandIn.ProcessorId);
            using (var standIn = new ReaderStandIn(Port))
            {
                ModbusCommon.WriteReadSleepTime = 10;
                // Only A1 is written to the device; B2, presented later, is neither on the device
                // nor in the database.
                Assert.True(ReaderUtil.WriteCodes(Port, "", new List<ReaderCode> { new ReaderCode { Code = "00000000A1", UserInfo = "Nowak" } }));
                var messages = Ui.Run(() =>
                {
                    var form = TestEnv.ShowMainForm(database, true);
                    Assert.True(Ui.WaitFor(() => form.Readers.Single().IsConnected, 15000));
                    standIn.Present("A1");
                    Assert.True(Ui.WaitFor(() => Seed.All<Event>().Length == 1));
                    // Later polls read the same record again.
                    Ui.WaitFor(() => false, 3000);
                    standIn.Present("B2");
                    // This WaitFor never succeeds, so it only pauses three seconds to let any
                    // event from B2 arrive.
                    Ui.WaitFor(() => false, 3000);
                    form.Close();
                });
                // No message may be shown during the run.
                Assert.Empty(messages);
            }
            // Single proves that the repeated reads of A1 and the presentation of B2 added no
            // event. The row joins the code, the person's last and first name, the reader name and
            // the Entry type.
            var row = Seed.All<Event>().Single();
            Assert.Equal("00000000A1 Nowak Jan Wejście " + (long)EventUtil.EventType.Entry, $"{row.CodeValue} {row.PersonName} {row.ReaderName} {row.EventType}");
        }
    }
}
