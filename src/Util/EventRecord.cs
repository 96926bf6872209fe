/*
 * Turns one reading of a reader's event registers into masks, the last code as hex text and the
 * user name, and decodes mask bits into labelled ReaderInfo rows. ReaderController builds it from
 * each event-register answer for FormMain.RegisterEvent; the static decoders take the bit text of
 * ModbusCommon.Hex2Binary.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selteno.Util
{
    /// <summary>
    /// The reader's event register (18 registers): masks, code counter, the last code and the
    /// user info of that code.
    /// </summary>
    public class EventRecord
    {
        // Bits 0-6 of the code state mask.
        private static readonly string[] CodeStateLabels =
            { "Kod znany:", "Kod nieznany:", "Karta MASTER:", "Karta specjalna:", "Wyjście:", "Wejście:", "Zwolnienie rygla:" };

        /// <summary>
        /// Bits 5 and 4 of CodeStateMask, matching the sixth and fifth CodeStateLabels.
        /// </summary>
        private const int EntryBit = 0x20;
        private const int ExitBit = 0x10;

        /// <summary>
        /// Indices 0 to 5 are read directly; fewer than 18 values only shorten the name.
        /// </summary>
        public EventRecord(int[] regValues)
        {
            // High and low byte of one register: 0x1234 (4660) gives 4660 / 256 = 0x12 and 4660 %
            // 256 = 0x34.
            IoEventMask = regValues[0] / 256;
            IoStateMask = regValues[0] % 256;
            CodeStateMask = regValues[1] / 256;
            LastCodeId = regValues[1] % 256;

            long code = 0;
            // Registers 2-5 join most significant first: 0x0000, 0x0012, 0x3456, 0x789A give
            // 0x123456789A, which X10 writes as "123456789A"; X10 pads but never cuts.
            for (var i = 2; i <= 5; i++)
                code = code * 65536 + regValues[i];
            CodeValue = code.ToString("X10");
            // Registers 6-17 give 48 hex digits, so 24 CharEncoding bytes, cut at the first zero
            // byte.
            PersonName = ModbusCommon.HexStr2Char(string.Concat(regValues.Skip(6).Take(12).Select(r => r.ToString("X4"))));
        }

        public int IoEventMask { get; }
        public int IoStateMask { get; }
        public int CodeStateMask { get; }
        public long LastCodeId { get; }
        public string CodeValue { get; }
        public string PersonName { get; }

        /// <summary>
        /// Entry, Exit or Any from the entry and exit bits; null when neither is set.
        /// </summary>
        public long? EventType
        {
            get
            {
                // Only bits 4 and 5 count: 0x31 keeps 0x30 and gives Any, while 0x21 gives Entry.
                switch (CodeStateMask & (EntryBit | ExitBit))
                {
                    case EntryBit:
                        return (long)EventUtil.EventType.Entry;
                    case ExitBit:
                        return (long)EventUtil.EventType.Exit;
                    case EntryBit | ExitBit:
                        return (long)EventUtil.EventType.Any;
                    default:
                        return null;
                }
            }
        }

        #region Decoders of the Hex2Binary text (most significant bit first)

        public static List<ReaderInfo> DecodeEventMask(string binary)
        {
            // The label index is the bit number; the 0 or 1 is cast to ReaderFlagActivity and
            // looked up, so both keys must exist.
            return IoLabels().Select((label, bit) =>
                new ReaderInfo(label, ReaderUtil.ReaderFlagActivityDict[ModbusCommon.NumToEnum<ReaderUtil.ReaderFlagActivity>(Bit(binary, bit))], "")).ToList();
        }

        public static List<ReaderInfo> DecodeIoStateMask(string binary)
        {
            return IoLabels().Select((label, bit) =>
                new ReaderInfo(label, ReaderUtil.ReaderSignalStateDict[ModbusCommon.NumToEnum<ReaderUtil.ReaderSignalState>(Bit(binary, bit))], "")).ToList();
        }

        public static List<ReaderInfo> DecodeCodeStateMask(string binary)
        {
            return CodeStateLabels.Select((label, bit) =>
                new ReaderInfo(label, ReaderUtil.ReaderFlagActivityDict[ModbusCommon.NumToEnum<ReaderUtil.ReaderFlagActivity>(Bit(binary, bit))], "")).ToList();
        }

        // Bits 0-3 of the I/O masks, in the order of ReaderStatusMask.
        private static IEnumerable<string> IoLabels()
        {
            return new[]
            {
                ReaderUtil.ReaderStatusMask.DoorOpenState, ReaderUtil.ReaderStatusMask.ManualLockTriggerState,
                ReaderUtil.ReaderStatusMask.LockControlSignalState, ReaderUtil.ReaderStatusMask.DoorTooLongAlarm
            }.Select(m => ReaderUtil.ReaderStatusMaskDict[m]);
        }

        /// <summary>
        /// Counts from the right: in "00100000" bit 5 is index 8 - 1 - 5 = 2, a '1'; a bit past the
        /// text's length throws.
        /// </summary>
        private static int Bit(string binary, int bit)
        {
            return binary[binary.Length - 1 - bit] == '1' ? 1 : 0;
        }

        #endregion
    }
}
