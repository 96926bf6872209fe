using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Selteno.Resources;

namespace Selteno.Util
{
    /// <summary>
    /// Owns the serial ports: runs the readers' transactions one at a time and, in the
    /// background, finds the connected readers and reads their events.
    /// </summary>
    public class ReaderController
    {
        private const int EventsInterval = 1000; // in ms

        // The serial ports are the machine's, so one lock serves every controller and the device
        // search (ModbusTransaction.ReadRecordsAndKeepConnection).
        internal static readonly object PortLock = new object();
        private Thread _thread;
        private DateTime _lastCheck = DateTime.MinValue;

        public ReaderControllerFlag ControllerFlag { get; set; }

        /// <summary>
        /// ProcessorID -> { port } of each reader found; replaced whole at every check.
        /// </summary>
        public Dictionary<string, string[]> ConnectedReaderList { get; private set; } = new Dictionary<string, string[]>();

        /// <summary>
        /// Set true, it starts Execute in the background.
        /// </summary>
        public bool Active
        {
            get { return _thread != null; }
            set
            {
                if (!value || _thread != null)
                    return;
                _thread = new Thread(Execute) { IsBackground = true };
                _thread.Start();
            }
        }

        public bool ProcessConfigRequest(ref ModbusTransaction transaction)
        {
            lock (PortLock)
            {
                return transaction.Execute();
            }
        }

        private void Execute()
        {
            while (true)
            {
                try
                {
                    if (ControllerFlag.HasFlag(ReaderControllerFlag.ConnectedReadersFlag))
                    {
                        if (DateTime.Now - _lastCheck >= TimeSpan.FromSeconds(Res.CheckConnectedReadersInterval))
                            CheckConnectedReaders();
                    }
                    else
                    {
                        ConnectedReaderList = new Dictionary<string, string[]>();
                        _lastCheck = DateTime.MinValue;
                    }

                    if (ControllerFlag.HasFlag(ReaderControllerFlag.EventsFlag))
                        CheckEvents();
                }
                catch (Exception)
                {
                    // The next pass tries again; the program goes on.
                }
                Thread.Sleep(EventsInterval);
            }
        }

        /// <summary>
        /// Asks every serial port for a reader's processor ID.
        /// </summary>
        private void CheckConnectedReaders()
        {
            var readers = new Dictionary<string, string[]>();
            foreach (var port in SerialPort.GetPortNames())
            {
                var transaction = new ModbusTransaction(port, ReaderUtil.DefBaudRate, ReaderUtil.DefDevAddress, "")
                {
                    TransactionType = ModbusTransaction.ModbusTranType.MttReaderId
                };
                if (ProcessConfigRequest(ref transaction))
                    readers[string.Concat(transaction.RegValues.Select(r => r.ToString("X4")))] = new[] { port };
            }
            ConnectedReaderList = readers;
            _lastCheck = DateTime.Now;
        }

        /// <summary>
        /// Reads the event register of each connected reader that the main window knows and hands
        /// the record to FormMain.RegisterEvent on the UI thread.
        /// </summary>
        private void CheckEvents()
        {
            var mainForm = Program.MainForm;
            foreach (var connected in ConnectedReaderList)
            {
                var reader = mainForm?.Readers?.FirstOrDefault(r => r.ProcessorID == connected.Key);
                if (reader == null)
                    continue;
                var transaction = new ModbusTransaction(connected.Value[0], ReaderUtil.DefBaudRate, ReaderUtil.DefDevAddress, reader.Password)
                {
                    TransactionType = ModbusTransaction.ModbusTranType.MttReadEventRegister
                };
                if (!ProcessConfigRequest(ref transaction))
                    continue;
                var eventRecord = new EventRecord(transaction.RegValues);
                if (mainForm.IsHandleCreated && !mainForm.IsDisposed)
                    mainForm.BeginInvoke((Action)(() => mainForm.RegisterEvent(eventRecord, reader.ProcessorID, reader.ReaderName)));
            }
        }
    }
}
