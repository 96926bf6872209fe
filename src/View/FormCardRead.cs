using System;
using System.Windows.Forms;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;

namespace Selteno.View
{
    public partial class FormCardRead : Form
    {
        private readonly Reader _reader;
        private readonly int _codeCounter;
        private readonly string _comPort;
        private readonly int _baudRate;
        public string CodeValue;

        /// <summary>
        /// codeCounter is the reader's card counter before polling starts; a read is accepted only
        /// when the counter differs from it.
        /// </summary>
        public FormCardRead(Reader reader, int codeCounter, string comPort, int baudRate)
        {
            InitializeComponent();
            
            _codeCounter = codeCounter;
            _reader = reader;
            _comPort = comPort;
            _baudRate = baudRate;
        }

        private void FormCardRead_Load(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the bus request runs so ticks cannot overlap; every path
            // that keeps polling must re-enable it.
            timer.Enabled = false;

            var modbusTransaction = new ModbusTransaction(_comPort, _baudRate, (byte)_reader.ReaderAddress, _reader.Password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttCodeValue
            };

            var res = Program.MainController.ProcessConfigRequest(ref modbusTransaction);

            // A failed request shows a warning and keeps polling, so a dead connection repeats the
            // warning every tick until the user cancels.
            if (!res)
            {
                AppUtil.ShowWarning(Res.ReaderConnectionFailed);
                timer.Enabled = true;
                return;
            }

            // The low byte of register 1 is compared with the counter captured before the dialog
            // opened; any change (the 8-bit counter wraps from 255 to 0, and restarts with the
            // reader) means a new card was presented, so a stale code is not returned.
            if (modbusTransaction.RegValues != null && modbusTransaction.RegValues[1]%256 != _codeCounter)
            {
                // odczyt karty
                // wartości między REG 02-05, np: 45808 45809 6149 12850
                long codeValue = 0;
                for (int i = 2; i <= 5; i++)
                {
                    // Registers 2 to 5 are folded most significant first, so each step shifts the
                    // running value left by 16 bits before adding the next register.
                    codeValue = codeValue*65536 + modbusTransaction.RegValues[i];
                }

                // Four 16-bit registers concatenated fill at most 64 bits, but X10 pads to ten hex
                // digits only; larger values print more digits, and the card code box accepts at
                // most ten characters.
                CodeValue = codeValue.ToString("X10");
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            timer.Enabled = true;
        }

        private void FormCardRead_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close other than a successful read clears CodeValue, so callers can treat null
            // as cancelled.
            if (DialogResult != DialogResult.OK)
                CodeValue = null;
        }


    }
}
