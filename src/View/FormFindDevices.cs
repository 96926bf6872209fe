using System.Linq;
using System.Windows.Forms;
using Selteno.Util;

namespace Selteno.View
{
    /// <summary>
    /// Asks for the COM ports, baud rates and the range of device addresses to search.
    /// </summary>
    public partial class FormFindDevices : Form
    {
        private const int MaxPortNumber = 16;

        public FormFindDevices()
        {
            InitializeComponent();
            for (var port = 1; port <= MaxPortNumber; port++)
                clbPorts.Items.Add(port, true);
            foreach (var baudRate in ModbusCommon.BaudRateValues)
                clbBaudRates.Items.Add(baudRate.Value, baudRate.Key == ModbusCommon.BaudRate.Br38400);
            nudMinDevNumber.Value = nudMaxDevNumber.Value = ReaderUtil.DefDevAddress;
        }

        /// <summary>
        /// False when the dialog is cancelled.
        /// </summary>
        public bool GetFindParams(out ReaderUtil.FindDevicesParams findParams)
        {
            findParams = new ReaderUtil.FindDevicesParams();
            if (ShowDialog() != DialogResult.OK)
                return false;
            findParams = new ReaderUtil.FindDevicesParams(clbPorts.CheckedItems.Cast<int>().Select(p => (short)p).ToList(),
                clbBaudRates.CheckedItems.Cast<int>().ToList(), (byte)nudMinDevNumber.Value, (byte)nudMaxDevNumber.Value);
            return true;
        }
    }
}
