using System;
using System.Runtime.InteropServices;


namespace Lorvotro.BlackBox
{
    /// <summary>
    /// Speed Control In-dash Settings, the gps speed info for driving mode: six words, 24 bytes
    /// with Pack = 1.
    /// </summary>
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct A10_GPS_INFO
    {
        public uint nSpeedWarning;      // speed warning: 0(OFF)/ 1(ON)
        public uint nSpeedLimit;        // speed above which the warning sounds
        public uint nSpeedUnit;         // speed unit: 0(km/h)/ 1(mph)
        public uint nSpeedDisplay;      // speed shown on the recording: 0(OFF)/ 1(ON)
        public uint nSpeedVolume;       // warning sound volume
        public uint nDrivingSpeed;      // speed from which the device counts as driving
    }
}
