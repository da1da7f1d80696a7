using System;
using System.Runtime.InteropServices;


namespace Lorvotro.BlackBox
{
    /// <summary>
    /// A 64-byte device record: a 32-byte name, version and language words, then 4 pad words.
    /// </summary>
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FX_DEV_INFO
    {
        /// <summary>
        /// Must be exactly 32 bytes when marshalled. It holds raw bytes, not a string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] MODEL_NAME;       // 32buffer // Device ID OR MODEL_NAME (Ex: RD555H/RD700/RD555)
        public uint VERSION_MAJOR;
        public uint VERSION_MINOR1;
        public uint VERSION_MINOR2;
        public uint nLanguage;                // [장치 설정 The device setting] 적용 Cur_language (inital: Enghlish, Korean, Chinese)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] PAD;
    }
}
