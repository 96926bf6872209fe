/*
 * Reader entity holding one device's configuration: address, nullable short mode and timing
 * settings, master and special card codes, password and identifiers. Cards reach it through
 * CardInReader rows, and IsConnected with ComPort carry connection details beside the stored
 * settings.
 */
using System.Collections.Generic;

namespace Selteno.Data
{
    public class Reader
    {
        public Reader()
        {
            // Collections
            this.CardInReaders = new HashSet<CardInReader>();
        }

        // General data
        public long ReaderID { get; set; }
        public string ReaderName { get; set; }
        public long ReaderAddress { get; set; }
        public short? WiegandSignalMode { get; set; }
        public short? TriggerMode { get; set; }
        public short? ReaderLocalization { get; set; }
        public short? LockMode { get; set; }
        public short? BuzzerControlMode { get; set; }
        public short? BuzzerAlarmMode { get; set; }
        public short? LockTriggerTime { get; set; }
        public short? DoorOpenMaxTime { get; set; }
        /// <summary>
        /// Master and special codes are strings; Res supplies ten-character defaults for them and
        /// messages for when one also appears as a user card code.
        /// </summary>
        public string MasterCard1 { get; set; }
        public string MasterCard2 { get; set; }
        public string SpecialCard { get; set; }
        public string Password { get; set; }
        public string SerialNumber { get; set; }
        public string ProcessorID { get; set; }

        // Collections
        public virtual ICollection<CardInReader> CardInReaders { get; set; }
        
        // Not mapped fields
        public bool IsConnected { get; set; }
        public string ComPort { get; set; }
    }
}
