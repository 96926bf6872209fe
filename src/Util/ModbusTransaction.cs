using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Selteno.Util
{
    /// <summary>
    /// One exchange with a reader over Modbus RTU: the register table of the transaction type is
    /// read into RegValues (function 03) or written from InputValues (06 for one register, 16 for
    /// several). Any failure - no port, no answer in time, a bad frame or a Modbus exception -
    /// makes the transaction return false.
    /// </summary>
    public class ModbusTransaction
    {
        public enum ModbusTranType
        {
            MttReaderStatus,
            MttReadCodeIndex,
            MttWriteCodeIndex,
            MttWriteCodeReadIndex,
            MttWriteCodeWriteIndex,
            MttReadEventRegister,
            MttCodeValue,
            MttReaderConfiguration,
            MttWriteConfiguration,
            MttReaderInfo,
            MttReaderId,
            MttReaderRandomAddress,
            MttReadCodes,
            MttWriteCodes,
            MttPasswordSet,
            MttAccessOrDefault,
            MttCodesClear,
            MttConfigurationSave,
            MttRestoreDefaults,
            MttReleaseLockTrigger,
            MttEventMaskClear
        }

        private const int ReadTimeout = 500;

        // Register table and direction (true = write) of each transaction type.
        private static readonly Dictionary<ModbusTranType, Tuple<int[], bool>> Registers = new Dictionary<ModbusTranType, Tuple<int[], bool>>
        {
            { ModbusTranType.MttReaderStatus, Tuple.Create(ReaderUtil.RegStatusAddress, false) },
            { ModbusTranType.MttReadCodeIndex, Tuple.Create(ReaderUtil.RegCodeIndexAddress, false) },
            { ModbusTranType.MttWriteCodeIndex, Tuple.Create(ReaderUtil.RegCodeIndexAddress, true) },
            { ModbusTranType.MttWriteCodeReadIndex, Tuple.Create(ReaderUtil.RegCodeReadIndexAddress, true) },
            { ModbusTranType.MttWriteCodeWriteIndex, Tuple.Create(ReaderUtil.RegCodeWriteIndexAddress, true) },
            { ModbusTranType.MttReadEventRegister, Tuple.Create(ReaderUtil.RegEventReadAddress, false) },
            { ModbusTranType.MttCodeValue, Tuple.Create(ReaderUtil.RegEventReadAddress, false) },
            { ModbusTranType.MttReaderConfiguration, Tuple.Create(ReaderUtil.RegConfigurationAddress, false) },
            { ModbusTranType.MttWriteConfiguration, Tuple.Create(ReaderUtil.RegConfigurationAddress, true) },
            { ModbusTranType.MttReaderInfo, Tuple.Create(ReaderUtil.RegReaderInfoAddress, false) },
            { ModbusTranType.MttReaderId, Tuple.Create(ReaderUtil.RegReaderIdAddress, false) },
            { ModbusTranType.MttReaderRandomAddress, Tuple.Create(ReaderUtil.RegReaderRandomAddress, false) },
            { ModbusTranType.MttReadCodes, Tuple.Create(ReaderUtil.RegCodes, false) },
            { ModbusTranType.MttWriteCodes, Tuple.Create(ReaderUtil.RegCodes, true) },
            { ModbusTranType.MttPasswordSet, Tuple.Create(ReaderUtil.RegPassword, true) },
            { ModbusTranType.MttAccessOrDefault, Tuple.Create(ReaderUtil.RegAccessOrDefault, true) },
            { ModbusTranType.MttCodesClear, Tuple.Create(ReaderUtil.RegCommandAddress, true) },
            { ModbusTranType.MttConfigurationSave, Tuple.Create(ReaderUtil.RegCommandAddress, true) },
            { ModbusTranType.MttRestoreDefaults, Tuple.Create(ReaderUtil.RegCommandAddress, true) },
            { ModbusTranType.MttReleaseLockTrigger, Tuple.Create(ReaderUtil.RegCommandAddress, true) },
            { ModbusTranType.MttEventMaskClear, Tuple.Create(ReaderUtil.RegCommandAddress, true) }
        };

        public ModbusTransaction(string comPort, int baudRate, byte devAddress, string password)
        {
            SerialPort = new SerialPort(comPort, baudRate, Parity.None, 8, StopBits.One) { ReadTimeout = ReadTimeout, WriteTimeout = ReadTimeout };
            DevAddress = devAddress;
            Password = password;
        }

        public ModbusTranType TransactionType { get; set; }
        public int[] RegValues { get; set; }
        public int[] InputValues { get; set; }
        public byte DevAddress { get; set; }
        public string Password { get; set; }
        public SerialPort SerialPort { get; }
        public bool Connected => SerialPort.IsOpen;

        #region Connection

        /// <summary>
        /// Reads the register table into RegValues on a port that stays open (the device search),
        /// under the controller's port lock as every other transaction.
        /// </summary>
        public bool ReadRecordsAndKeepConnection(int[] register)
        {
            try
            {
                lock (ReaderController.PortLock)
                {
                    Connect();
                    RegValues = Read(register[0], register[1]);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CloseConnection()
        {
            if (SerialPort.IsOpen)
                SerialPort.Close();
        }

        private void Connect()
        {
            if (SerialPort.IsOpen)
                return;
            SerialPort.Open();
            // Bytes sent while the port was closed are still waiting.
            SerialPort.DiscardInBuffer();
        }

        #endregion Connection

        /// <summary>
        /// Runs the transaction on its own connection, closed afterwards. Call it through
        /// ReaderController.ProcessConfigRequest, which keeps other users off the port.
        /// </summary>
        public bool Execute()
        {
            var register = Registers[TransactionType];
            try
            {
                Connect();
                if (!register.Item2)
                    RegValues = TransactionType == ModbusTranType.MttReadCodes ? ReadCodes(register.Item1) : Read(register.Item1[0], register.Item1[1]);
                else if (TransactionType == ModbusTranType.MttWriteCodes)
                    WriteCodes(register.Item1);
                else
                    Write(register.Item1[0], InputValues);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                CloseConnection();
            }
        }

        // The code window returns MaxCodeReadCount slots at the read index and moves it on.
        private int[] ReadCodes(int[] register)
        {
            var values = new List<int>();
            while (values.Count / 16 < ReaderUtil.MaxCodeCount)
                values.AddRange(Read(register[0], register[1]));
            return values.ToArray();
        }

        // Each block stores its slots at the write index and moves it on.
        private void WriteCodes(int[] register)
        {
            for (var offset = 0; offset < RegValues.Length; offset += register[1])
                Write(register[0], RegValues.Skip(offset).Take(register[1]).ToArray());
        }

        #region Modbus RTU

        private int[] Read(int address, int count)
        {
            var answer = Request(new byte[] { DevAddress, 0x03, (byte)(address >> 8), (byte)address, (byte)(count >> 8), (byte)count }, 5 + 2 * count);
            return Enumerable.Range(0, count).Select(i => answer[3 + 2 * i] * 256 + answer[4 + 2 * i]).ToArray();
        }

        /// <summary>
        /// With a password, each write is preceded by the password written to the access
        /// register, which opens the reader for that one write.
        /// </summary>
        private void Write(int address, int[] values)
        {
            if (!string.IsNullOrEmpty(Password))
                WriteRegisters(ReaderUtil.RegAccessOrDefault[0], ReaderUtil.PasswordStringToRecords(Password));
            WriteRegisters(address, values);
        }

        private void WriteRegisters(int address, int[] values)
        {
            if (values.Length == 1)
            {
                Request(new byte[] { DevAddress, 0x06, (byte)(address >> 8), (byte)address, (byte)(values[0] >> 8), (byte)values[0] }, 8);
                return;
            }
            var frame = new List<byte> { DevAddress, 0x10, (byte)(address >> 8), (byte)address, (byte)(values.Length >> 8), (byte)values.Length, (byte)(2 * values.Length) };
            foreach (var value in values)
                frame.AddRange(new[] { (byte)(value >> 8), (byte)value });
            Request(frame.ToArray(), 8);
        }

        /// <summary>
        /// Sends the request with its CRC, waits WriteReadSleepTime, then reads the answer of the
        /// expected length (5 bytes for an exception). Throws when it is missing (no answer in time,
        /// or a read of 0 bytes from a port whose other end hung up), broken or an exception.
        /// </summary>
        private byte[] Request(byte[] request, int answerLength)
        {
            var frame = AddCrc(request);
            SerialPort.DiscardInBuffer();
            SerialPort.Write(frame, 0, frame.Length);
            Thread.Sleep(ModbusCommon.WriteReadSleepTime);

            var answer = new byte[answerLength];
            var length = 0;
            while (length < answerLength)
            {
                var read = SerialPort.Read(answer, length, answerLength - length);
                if (read == 0)
                    throw new TimeoutException("Modbus: no answer");
                length += read;
                if (length >= 2 && (answer[1] & 0x80) != 0)
                    answerLength = 5;
            }
            if (!AddCrc(answer.Take(answerLength - 2).ToArray()).SequenceEqual(answer.Take(answerLength)))
                throw new InvalidOperationException("Modbus: CRC");
            if (answer[0] != request[0] || answer[1] != request[1])
                throw new InvalidOperationException(string.Format("Modbus: exception {0}", answer[2]));
            return answer;
        }

        /// <summary>
        /// The frame followed by its CRC16 (polynomial 0xA001), low byte first.
        /// </summary>
        public static byte[] AddCrc(byte[] frame)
        {
            var crc = 0xFFFF;
            foreach (var b in frame)
            {
                crc ^= b;
                for (var i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return frame.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }

        #endregion Modbus RTU
    }
}
