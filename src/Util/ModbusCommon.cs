using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Selteno.Util
{
    public static class ModbusCommon
    {
        /// <summary>
        /// Pause in ms between writing a request and reading its answer; FormMain sets it from the
        /// options.
        /// </summary>
        public static int WriteReadSleepTime = 50;

        /// <summary>
        /// The reader keeps one byte a character of a user name or password; Polish letters take
        /// their byte in the Central European code page.
        /// </summary>
        public static readonly Encoding CharEncoding = Encoding.GetEncoding(1250);

        public enum BaudRate
        {
            Br9600,
            Br19200,
            Br38400,
            Br57600,
            Br115200
        }

        public static readonly Dictionary<BaudRate, int> BaudRateValues = new Dictionary<BaudRate, int>
        {
            { BaudRate.Br9600, 9600 },
            { BaudRate.Br19200, 19200 },
            { BaudRate.Br38400, 38400 },
            { BaudRate.Br57600, 57600 },
            { BaudRate.Br115200, 115200 }
        };

        public static long HexStr2Long(string hex)
        {
            return Convert.ToInt64(hex, 16);
        }

        /// <summary>
        /// Two hex digits a character (a byte of CharEncoding), up to the first NUL.
        /// </summary>
        public static string HexStr2Char(string hex)
        {
            var bytes = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16));
            return CharEncoding.GetString(bytes.TakeWhile(b => b != 0).ToArray());
        }

        /// <summary>
        /// Four binary digits a hex digit, most significant bit first: "A5" gives "10100101".
        /// </summary>
        public static string Hex2Binary(string hex)
        {
            return string.Concat(hex.Select(h => Convert.ToString(Convert.ToInt32(h.ToString(), 16), 2).PadLeft(4, '0')));
        }

        public static T NumToEnum<T>(int value)
        {
            return (T)Enum.ToObject(typeof(T), value);
        }
    }
}
