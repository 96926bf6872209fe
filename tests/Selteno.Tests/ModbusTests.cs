/*
 * Checks the byte and string helpers used to talk to the reader over Modbus, and how EventRecord
 * splits the event register into masks, code, name and event type. Most inputs are hex strings
 * turned into bytes or registers, so each expected value can be checked by hand against its input.
 */
using System.Linq;
using Selteno.Util;
using Xunit;

namespace Selteno.Tests
{
    public class ModbusTests
    {
        [Theory]
        [InlineData("01030000000A", "01030000000AC5CD")]
        [InlineData("010600010003", "010600010003980B")]
        public void FramesEndWithCrcLowByteFirst(string frame, string framed)
        {
            // AddCrc returns the frame with two bytes appended, and the result is printed as
            // uppercase hex for the comparison.
            Assert.Equal(framed, string.Concat(ModbusTransaction.AddCrc(Hex(frame)).Select(b => b.ToString("X2"))));
        }

        [Fact]
        public void ConversionsOfCodesAndMasks()
        {
            Assert.Equal(0xAB12CD34L, ModbusCommon.HexStr2Long("00AB12CD34"));
            // The result has eight binary digits, most significant first: A5 becomes 1010 0101.
            Assert.Equal("10100101", ModbusCommon.Hex2Binary("A5"));
            // The trailing zero bytes add no characters to the result.
            Assert.Equal("AB", ModbusCommon.HexStr2Char("41420000"));
            // A password's Polish letters fit a byte each, as the reader keeps them.
            Assert.Equal(new[] { 0xB9EA, 0 }, ReaderUtil.PasswordStringToRecords("ąę").Take(2));
            // Right keeps the last four characters.
            Assert.Equal("2345", "12345".Right(4));
        }

        [Fact]
        public void EventRecordSplitsTheEventRegister()
        {
            // IoEventMask 0x04, IoStateMask 0x05, CodeStateMask known + entry + released, counter 7.
            var regs = new[] { 0x0405, 0x6107, 0, 0x00AB, 0x12CD, 0x3456, 0x4B6F, 0x7761 }.Concat(Enumerable.Repeat(0, 10)).ToArray();
            // Register 0 gives IoEventMask in its high byte and IoStateMask in its low byte;
            // register 1 gives CodeStateMask and the counter in the same way.
            var record = new EventRecord(regs);
            Assert.Equal(4, record.IoEventMask);
            Assert.Equal(5, record.IoStateMask);
            Assert.Equal(0x61, record.CodeStateMask);
            Assert.Equal(7, record.LastCodeId);
            // The 10-character code matches the last ten hex digits of registers 3 to 5: 0x00AB,
            // 0x12CD and 0x3456 give AB12CD3456.
            Assert.Equal("AB12CD3456", record.CodeValue);
            Assert.Equal("Kowa", record.PersonName);
            Assert.Equal((long)EventUtil.EventType.Entry, record.EventType);
        }

        [Theory]
        [InlineData(0x21, EventUtil.EventType.Entry)]
        [InlineData(0x11, EventUtil.EventType.Exit)]
        [InlineData(0x31, EventUtil.EventType.Any)]
        public void EventTypeFollowsEntryAndExitBits(int codeState, EventUtil.EventType type)
        {
            var regs = new int[18];
            // Multiplying by 256 puts the code state in the high byte of register 1, where the
            // record above reads CodeStateMask.
            regs[1] = codeState * 256;
            Assert.Equal((long)type, new EventRecord(regs).EventType);
        }

        [Fact]
        public void UnknownCodeHasNoEventType()
        {
            var regs = new int[18];
            regs[1] = 0x02 * 256;
            Assert.Null(new EventRecord(regs).EventType);
        }

        [Fact]
        public void DecodersGiveOneRowABitLowestFirst()
        {
            var ioEvents = EventRecord.DecodeEventMask(ModbusCommon.Hex2Binary("04"));
            // The binary string "00000100" gives one row per mask bit, four in all, and row 2 is
            // the only active one because rows go lowest bit first.
            Assert.Equal(4, ioEvents.Count);
            Assert.Equal(ReaderUtil.ReaderStatusMaskDict[ReaderUtil.ReaderStatusMask.LockControlSignalState], ioEvents[2].Key);
            Assert.Equal(new[] { "Nieaktywne", "Nieaktywne", "Aktywne", "Nieaktywne" }, ioEvents.Select(r => r.Value));

            var ioStates = EventRecord.DecodeIoStateMask(ModbusCommon.Hex2Binary("01"));
            // State 01 sets only the first row, shown as Wysoki, while the others read Niski.
            Assert.Equal(new[] { "Wysoki", "Niski", "Niski", "Niski" }, ioStates.Select(r => r.Value));

            var codeStates = EventRecord.DecodeCodeStateMask(ModbusCommon.Hex2Binary("22"));
            Assert.Equal(7, codeStates.Count);
            // 0x22 sets bits 1 and 5, so rows 1 and 5 are the active ones among the seven.
            Assert.Equal(new[] { 1, 5 }, codeStates.Select((r, i) => new { r, i }).Where(x => x.r.Value == "Aktywne").Select(x => x.i));
        }

        private static byte[] Hex(string hex)
        {
            // Each pair of characters becomes one byte, and an odd trailing character is ignored.
            return Enumerable.Range(0, hex.Length / 2).Select(i => System.Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
