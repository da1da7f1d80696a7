using System;
using System.Runtime.InteropServices;


namespace Lorvotro.BlackBox
{
    /// <summary>
    /// The camera record for this model. It is 40 bytes with Pack = 1, the same layout as the other
    /// camera records.
    /// </summary>
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FX_CAMERA_CONFIG
    {

        public uint nVideoResolution;   // [카메라 설정] 동영상 해상도 (inital: -480@30f/s16)           
        public uint nVideoQuality;      // [카메라 설정] 동영상 화질   (inital: HIGH  video_quality)    
        public uint nVideoFrameRate;    // [카메라 설정] 동영상 프레임 (inital: 30 fps)                 
        public uint nCameraRotate;      // [카메라 설정] 동영상 회전設定 [Left & Right Rotation]      
        public int nBrightness;        // [카메라 설정] 밝  기   (inital: 0 dB) +/-                  
        public int nContrast;          // [카메라 설정] 대  비   (inital: 0 dB) +/-                  
        public int nSharpness;         // [카메라 설정] 선명도   (inital: 0 dB) +/- Blure            
        /// <summary>
        /// Pads the record to 40 bytes. Exactly 3 elements are expected when marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] PAD;
    }
}
