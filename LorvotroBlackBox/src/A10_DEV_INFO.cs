using System;
using System.Runtime.InteropServices;


namespace Lorvotro.BlackBox
{
    /// <summary>
    /// A 64-byte record with a 32-byte name, 4 uints and 4 pad words. Pack = 1 keeps the offsets
    /// fixed.
    /// </summary>
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct A10_DEV_INFO
    {
        /// <summary>
        /// A fixed 32-byte field, so it must hold exactly 32 bytes when marshalled. It is raw
        /// bytes, not a string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] MODEL_NAME;       // 32buffer // Device ID OR MODEL_NAME (Ex: A10)
        public uint VERSION_MAJOR;
        public uint VERSION_MINOR1;
        public uint VERSION_MINOR2;
        public uint nLanguage;                // [장치 설정 The device setting] 적용 Cur_language (inital: English, Korean, Chinese) 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] PAD;
    }
}
