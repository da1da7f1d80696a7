using System;
using System.Runtime.InteropServices;

namespace Lorvotro.BlackBox
{
    /// <summary>
    /// The settings block for this model. Its field order matches the first block, apart from the
    /// GPS struct type.
    /// </summary>
    [Serializable(), StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SB210_UI_CONFIG_INFO
    {
        public SB210_DEV_INFO dev_info;

        /// <summary>
        /// Exactly 5 camera records of 40 bytes each are marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SB210_CAMERA_CONFIG[] camera_config;

        #region (Status in UI) CMD_GET_CONFIG_INFO

        public uint nStatus_Parking;                           // [장치 설정 - 20 The device setting] 주차환경:0(Low)/ 1(High)    (inital 0)
        public uint nStatus_Mic;                               // [장치 설정 - 21 The device setting] MIC Recording:0(OFF) / 1(ON) (inital 1)
        public uint nStatus_Pip;                               // [장치 설정 - 22 The device setting] PIP Viewer:  0(OFF)/ 1(ON)   (inital 1)
        public uint nStatus_Speaker_Onoff;                     // [장치 설정 - 23 The device setting] Sound Speaker : 0(OFF)/ 1(ON)(inital 1)     
        public uint nStatus_Voltage;                           // [장치 설정 - 24 The device setting] 정격전압설정 전압적용:0(12v) / 1(24v)        
        public uint nStatus_Lcdtime;                           // [장치 설정 - 25 The device setting] LCD ON  Delay Time: 0(Off)/ 1(1분) (initial 1)                    
        public uint nStatus_Tvout;                             // [장치 설정 - 26 The device setting] TV-OUT시 Cam/INTERFACE TYPE: 0/ 1/ 2(initial 0)
        public uint nStatus_Speaker_Volume;                    // [장치 설정 - 27 The device setting] Sound SpeakerVolume (inital 50) 
        public uint nStatus_Mic_Volume;                        // 30 [장치 설정 - 28 The device setting] MIC   Volume (inital 50) 

        public uint nStatus_UseOSD;                            // [저장 설정 - 30 The device setting] OSD 표시:  0(OFF)/ 1(ON)(inital on)
        public uint nStatus_UseLED;                            // [저장 설정 - 31 The device setting] LED 점멸:  0(OFF)/ 1(ON)(inital on)
        public uint nStatus_UseEventMode;                      // [저장 설정 - 32 The device setting] 강제녹화:  0(OFF)/ 1(ON)(inital on)
        public uint nStatus_FrontCameraQuility;                // [저장 설정 - 33 The device setting] FRONT    CAM SAVE QUALITY [MID/HI/LOW](inital LOW)
        public uint nStatus_BackCameraQuility;                 // [저장 설정 - 34 The device setting] REAR     CAM SAVE QUALITY [MID/HI/LOW](inital LOW)

        public uint nStatus_StoreTime;                         // [장치 설정 - 35 The device setting] Writing Time: 0(Normal)/ 1(5Min)(initial 0) 
        public uint nStatus_UseDualChannel;                    // [장치 설정 - 36 The device setting] Dual Channel: 0(OFF)/ 1(ON)       (inital 1)
        public uint nStatus_AutoParkingMode;                   // [장치 설정 - 37 The device setting] 자동주차 Mode:  0(OFF)/ 1(ON)     (inital 1)
        public uint nStatus_MotionSensitive;                   // [장치 설정 - 38 The device setting] MOTION Sensitive: 0(OFF)/1(LOW)/2(MID)/3(HIGH)(inital 1)
        public uint nStatus_ImpactSensitive_driving;           // [장치 설정 - 39 The device setting] IMPACT Sensitive(주행중)  0(OFF)/1(LOW)/2(MID)/3(HIGH) (initial 2)   
        public uint nStatus_ImpactSensitive_parking;           // [장치 설정 - 40 The device setting] IMPACT Sensitive(주차중)  0(OFF)/1(LOW)/2(MID)/3(HIGH) (initial 3)    
        public uint nStatus_IsDST;                             // [장치 설정 - 41 The device setting] USE Setting Time(초기설정: 0/ 1/ 2)/(IsDST:  TIMEZONE Status: 1/ 33/ 65/ 257, NOT USE 129)(inital 129)

        public int nTimeZone;                          // [장치 설정 - 42 The device setting] TIMEZONE TYPE (Inital: +9:00)        
        public int nValue_Calibration_X;               // [장치 설정 - 43 The device setting] Calibration 값 X (-3.96 ~ +3.96)  (CUR DEFAULT: -11.5 ~ +11.5)
        public int nValue_Calibration_Y;               // [장치 설정 - 44 The device setting] Calibration 값 Y (-3.96 ~ +3.96)  (CUR DEFAULT: -11.5 ~ +11.5)
        public uint nInfinityOverwrite;                        // [저장 설정 - 51 The device setting] 무한Overwrite:언제나  (inital CONST_ON)
        public uint nAutoEvtOverwrite;                         // [저장 설정 - 52 The device setting] 자동녹화파일 Overwrite /CONST_OFF/CONST_ON   (initial on)
        public uint nManualEvtOverwrite;                       // [저장 설정 - 53 The device setting] 강제녹화파일 Overwrite:/CONST_OFF/CONST_ON   (initial on)
        public uint nParkEvtOverwrite;                         // [저장 설정 - 54 The device setting] 주차녹화파일 Overwrite:/CONST_OFF/CONST_ON   (initial on)
        public uint nAccelerStat;                              // [장치 설정 - 65 The device setting] 가속감지센서: 0(OFF)/ 1(ON)  (inital on)
        public uint nForceFormat;                              // [장치 설정 - 75 The device setting] Fomat: 0(NORMAL)/ 1(Force)   (inital 0) 

        public uint nAutoEventRatio;            // [장치 설정 - 11 The device setting] 자동주차(주행) 녹화 Ratio: (8:2 - 초기설정 값, 9:1)
        public uint nManualEventRatio;          // [장치 설정 - 12 The device setting] 강제 녹화 Ratio:           (5:5 - 초기설정 값, 4:6, 3:7)
        public uint nParkEventRatio;            // [장치 설정 - 13 The device setting] 자동주차(주차) 녹화 Ratio: (7:3 - 초기설정 값, 8:2, 9:1)

        public uint nCutoff;                    // [장치 설정 - 14 The device setting] CUTOFF: (15min, 30min, 60min)
        public uint nLcdBrightness;             // [장치 설정 - 15 The device setting] LCD Brightness
        public uint nTvOut;                     // [장치 설정 - 16 The device setting] TV_OUT

        public uint nScreenSaver;               // [장치 설정 - 17 The device setting] ScreenSaver
        public uint nTempProtect;               // [장치 설정 - 18 The device setting] Temperature
        public uint nPmEvtDetec;                // [장치 설정 - 20 The device setting] PM Event Detection
        public uint nContinousSec;              // [장치 설정 - 21 The device setting] 영상 보호시간 (3min, 5min)

        public uint nUseAcc;                    // [장치 설정 - 22 The device setting] 가속센서
        public uint nUserSetTime;               // [장치 설정 - 23 The device setting] PC 클럭 시간 (YY MM DD HH SS + padding 4bytes)
        public uint nforceTimeSetting;          // [장치 설정 - 24 The device setting] GPS time sync
        /// <summary>
        /// A nested struct whose size adds to the layout. Changing it shifts PAD and the checksum.
        /// </summary>
        public SB210_GPS_INFO gps_speed_info;                // [장치 설정 - 25 The device setting] Speed Control In-dash Settings
        #endregion

        /// <summary>
        /// Reserved space that keeps the checksum at a fixed offset. Adjust this count when adding
        /// or removing fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1932)]
        public uint[] PAD;
        /// <summary>
        /// Always the last 4 bytes of the block.
        /// </summary>
        public uint nChecksumValue;
    }
}
