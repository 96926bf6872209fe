/*
 * Bit flags for reader controller work; Reset is zero, meaning no flag set.
 */
using System;

namespace Selteno.Util
{
    [Flags]
    public enum ReaderControllerFlag
    {
        Reset = 0,
        ConnectedReadersFlag = 1,
        EventsFlag = 2
    }
}
