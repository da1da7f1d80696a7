/*
 * Holds a clock time as six unsigned fields, seconds up to year, then four padding words, packed
 * without gaps into 40 bytes.
 */
using System;
using System.Runtime.InteropServices;


namespace Lorvotro.BlackBox
{
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FX_PC_VIEWER_TIME
    {
        public uint v_sec;
        public uint v_min;
        public uint v_hour;
        public uint v_day;
        public uint v_month;
        public uint v_year;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] PAD;
    }
}
