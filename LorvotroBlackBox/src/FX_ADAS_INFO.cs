using System;
using System.Runtime.InteropServices;


namespace Lorvotro.BlackBox
{
    /// <summary>
    /// The driver assistance settings of this model: eight words, 32 bytes with Pack = 1.
    /// </summary>
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FX_ADAS_INFO
    {
        public uint nLaneDeparture;         // lane departure warning: 0(OFF)/ 1(ON)
        public uint nLaneDepartureSpeed;    // speed from which lane departure is warned
        public uint nForwardCollision;      // forward collision warning: 0(OFF)/ 1(ON)
        public uint nForwardCollisionSens;  // forward collision sensitivity: 0(LOW)/ 1(MID)/ 2(HIGH)
        public uint nFrontVehicleStart;     // front vehicle start alarm: 0(OFF)/ 1(ON)
        public uint nAdasVolume;            // warning sound volume
        public uint nHorizonLine;           // calibration: horizon line (Pixel)
        public uint nBonnetLine;            // calibration: bonnet line (Pixel)
    }
}
