using System;
using System.Runtime.InteropServices;

namespace Lorvotro.BlackBox
{
    /// <summary>
    /// This is the fixed binary settings block for the SB250. With Pack = 1 there is no alignment
    /// padding, so field order and field sizes alone define every offset. Never reorder, retype or
    /// insert fields without taking the same bytes out of PAD.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SB250_UI_CONFIG_INFO
    {
        public SB250_DEV_INFO dev_info;

        /// <summary>
        /// Exactly 5 camera entries are always marshalled. The managed array must hold exactly 5
        /// items before conversion to bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 5 )]
        public SB250_CAMERA_CONFIG[] camera_config;

        public UInt32 nStatus_Parking;				// 주차모드 On Off
        public UInt32 nStatus_Mic;					// 마이크 On Off
        public UInt32 nStatus_Pip;					// 카메라 하나에 풀화면 여부
        public UInt32 nStatus_Speaker_Onoff;		// 스피커 On Off
        public UInt32 nStatus_Voltage;				// 정전압, 차이 차단 기전압
        public UInt32 nStatus_Lcdtime;				// LCD back light On 시간
        public UInt32 nStatus_Tvout;				// NTSC, PAL
        public UInt32 nStatus_Speaker_Volume;		// 스피커 볼륨
        public UInt32 nStatus_Mic_Volume;			// 마이크 볼륨
        public UInt32 nStatus_UseOSD;
        public UInt32 nStatus_UseLED;				// LED 사용 유무
        public UInt32 nStatus_UseEventMode;			// 이벤트 발생 시 동영상 촬영 모드
        public UInt32 nStatus_FrontCameraQuility;		// 전면카메라 quility
        public UInt32 nStatus_BackCameraQuility;		// 후면카메라 quility
        public UInt32 nStatus_StoreTime;				// 제일 끝에는 clear LCD 모드가 있음
        public UInt32 nStatus_UseDualChannel;			// 듀얼채널 사용 Yes : 1, No : 0
        /// <summary>
        /// The stored value is an index into the listed choices (0 to 4), not a count of minutes.
        /// </summary>
        public UInt32 nStatus_AutoParkingMode;		// 자동 주차 모드 사용 유무 ( 0 : 자동 주차 모드 사용 안함, 1 : 3분, 2 : 6분 3 : 12분 4 : 24분)
        public UInt32 nStatus_MotionSensitive;		// Motion 감도
        public UInt32 nStatus_ImpactSensitive_driving;	// ImpactSensitive 감도 (주행모드)
        public UInt32 nStatus_ImpactSensitive_parking;	// ImpactSensitive 감도 (주차모드)
        public UInt32 nStatus_IsDST;						// Day Light Saving Time
        public Int32 nTimeZone;						// 본 디바이스가 표시하는 Timezone
        public Int32 nValue_Calibration_X;			// 캘리브레이션 값 X ( Pixel )
        public Int32 nValue_Calibration_Y;			// 캘리브레이션 값 Y ( Pixel )
        
        public UInt32 nInfinityOverwrite;		// infinity recording mode
        public UInt32 nAutoEvtOverwrite;	    // auto evt overwrite enable/disable
        public UInt32 nManualEvtOverwrite;    // manual evt overwrite enable/disable
        public UInt32 nParkEvtOverwrite;    	// park evt overwrite enable/disable
        public UInt32 nAccelerStat;			// G-Sensor on/off
        public UInt32 nForceFormat;			// Force formation
        public UInt32 nAutoEventRatio;		//Auto Event Ratio
        public UInt32 nManualEventRatio;		//Manual Event Ratio
        public UInt32 nParkEventRatio;		//Park Event Ratio
        public UInt32 nCutoff;				// Cutoff time
        public UInt32 nLcdBrightness;			// LCD sleep time
        public UInt32 nTvOut;					// Tvout time
        public UInt32 nScreenSaver;			// Screen saver time
        public UInt32 nTempProtect;			// Temperature protection time
        public UInt32 nPmEvtDetec;			// pm event detection time
        public UInt32 nContinousSec;			// continous time for event
        public UInt32 nUseAcc;				// Acc on
        public UInt32 nUserSetTime;			// only receive systemTime/userTime
        public UInt32 nforceTimeSetting;		//always enable forcet time setting without PC connection
        public SB250_GPS_INFO gps_speed_info; // gps speed info (for driving mode)

        /// <summary>
        /// The pad holds 1932 UInt32 values, which is 7728 bytes. It must keep exactly this count
        /// so that nChecksumValue stays at the offset the device expects. Taking bytes for a new
        /// field means lowering SizeConst by one for each UInt32 added.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1932)]
        public UInt32[] PAD;

        // set&get command when chksum valued
        public UInt32 nChecksumValue;
    }

    /// <summary>
    /// This is one channel's camera settings for the SB500: seven 4-byte fields plus a 12-byte pad,
    /// giving 40 bytes per channel.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SB500_CAMERA_CONFIG
    {
        public UInt32 nVideoResolution;	// video resolution size
        public UInt32 nVideoQuality;       // video compress quality
        public UInt32 nVideoFrameRate;		// video capture frame rate
        public UInt32 nCameraRotate;		// rotation angle clockwise

        /// <summary>
        /// These three fields are signed, unlike the settings around them, so negative adjustments
        /// survive the round trip.
        /// </summary>
        public Int32 nBrightness;			// brightness for each camera(channel)
        public Int32 nContrast;			// contrast for each camera(channel)
        public Int32 nSharpness;			// sharpness for each camera(channel)

        /// <summary>
        /// The 3-value pad keeps each entry at 40 bytes. Adding a field here means removing one pad
        /// value.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] PAD;
    }

    /// <summary>
    /// This is the SB500 device information: a 32-byte name, four UInt32 values and a 16-byte pad,
    /// giving 64 bytes.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SB500_DEV_INFO
    {
        /// <summary>
        /// The model name is a fixed 32-byte buffer. Strings written here must fit in 32 bytes, and
        /// the marshaller needs an array of exactly this length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 32)]
        public Byte[] MODEL_NAME;					// Model name
        public UInt32 VERSION_MAJOR;					//World version
        public UInt32 VERSION_MINOR1;				//Firmware version
        public UInt32 VERSION_MINOR2;				//Romdisk version
        public UInt32 nLanguage;					//Language

        /// <summary>
        /// The pad keeps the device information at 64 bytes, so the camera array always starts at
        /// offset 64.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
        public UInt32[] PAD;
    }

    /// <summary>
    /// This is the SB500 Speed Control In-dash Settings, the gps speed info for driving mode: six
    /// UInt32 values, giving 24 bytes.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SB500_GPS_INFO
    {
        public UInt32 nSpeedWarning;		// speed warning: 0(OFF)/ 1(ON)
        public UInt32 nSpeedLimit;			// speed above which the warning sounds
        public UInt32 nSpeedUnit;			// speed unit: 0(km/h)/ 1(mph)
        public UInt32 nSpeedDisplay;		// speed shown on the recording: 0(OFF)/ 1(ON)
        public UInt32 nSpeedVolume;			// warning sound volume
        public UInt32 nDrivingSpeed;		// speed from which the device counts as driving
    }

    /// <summary>
    /// This is the fixed binary settings block for the SB500. It is laid out field for field like
    /// SB250_UI_CONFIG_INFO but uses the SB500 sub-structures. With Pack = 1, order and sizes alone
    /// set the offsets, so any change must keep nChecksumValue last and at the same offset.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SB500_UI_CONFIG_INFO
    {
        public SB500_DEV_INFO dev_info;

        /// <summary>
        /// Exactly 5 elements are always marshalled, each 40 bytes, giving 200 bytes. Before
        /// marshalling, the managed array must be non-null and hold exactly 5 items, or the
        /// conversion throws.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 5 )]
        public SB500_CAMERA_CONFIG[] camera_config;

        public UInt32 nStatus_Parking;				// 주차모드 On Off
        public UInt32 nStatus_Mic;					// 마이크 On Off
        public UInt32 nStatus_Pip;					// 카메라 하나에 풀화면 여부
        public UInt32 nStatus_Speaker_Onoff;		// 스피커 On Off
        public UInt32 nStatus_Voltage;				// 정전압, 차이 차단 기전압
        public UInt32 nStatus_Lcdtime;				// LCD back light On 시간
        public UInt32 nStatus_Tvout;				// NTSC, PAL
        public UInt32 nStatus_Speaker_Volume;		// 스피커 볼륨
        public UInt32 nStatus_Mic_Volume;			// 마이크 볼륨
        public UInt32 nStatus_UseOSD;
        public UInt32 nStatus_UseLED;				// LED 사용 유무
        public UInt32 nStatus_UseEventMode;			// 이벤트 발생 시 동영상 촬영 모드
        public UInt32 nStatus_FrontCameraQuility;		// 전면카메라 quility
        public UInt32 nStatus_BackCameraQuility;		// 후면카메라 quility
        public UInt32 nStatus_StoreTime;				// 제일 끝에는 clear LCD 모드가 있음
        public UInt32 nStatus_UseDualChannel;			// 듀얼채널 사용 Yes : 1, No : 0
        public UInt32 nStatus_AutoParkingMode;		// 자동 주차 모드 사용 유무 ( 0 : 자동 주차 모드 사용 안함, 1 : 3분, 2 : 6분 3 : 12분 4 : 24분)
        public UInt32 nStatus_MotionSensitive;		// Motion 감도
        public UInt32 nStatus_ImpactSensitive_driving;	// ImpactSensitive 감도 (주행모드)
        public UInt32 nStatus_ImpactSensitive_parking;	// ImpactSensitive 감도 (주차모드)
        public UInt32 nStatus_IsDST;						// Day Light Saving Time
        /// <summary>
        /// The time zone and the two calibration values are signed, so negative offsets are kept as
        /// they are.
        /// </summary>
        public Int32 nTimeZone;						// 본 디바이스가 표시하는 Timezone
        public Int32 nValue_Calibration_X;			// 캘리브레이션 값 X ( Pixel )
        public Int32 nValue_Calibration_Y;			// 캘리브레이션 값 Y ( Pixel )
        
        public UInt32 nInfinityOverwrite;		// infinity recording mode
        public UInt32 nAutoEvtOverwrite;	    // auto evt overwrite enable/disable
        public UInt32 nManualEvtOverwrite;    // manual evt overwrite enable/disable
        public UInt32 nParkEvtOverwrite;    	// park evt overwrite enable/disable
        public UInt32 nAccelerStat;			// G-Sensor on/off
        public UInt32 nForceFormat;			// Force formation
        public UInt32 nAutoEventRatio;		//Auto Event Ratio
        public UInt32 nManualEventRatio;		//Manual Event Ratio
        public UInt32 nParkEventRatio;		//Park Event Ratio
        public UInt32 nCutoff;				// Cutoff time
        public UInt32 nLcdBrightness;			// LCD sleep time
        public UInt32 nTvOut;					// Tvout time
        public UInt32 nScreenSaver;			// Screen saver time
        public UInt32 nTempProtect;			// Temperature protection time
        public UInt32 nPmEvtDetec;			// pm event detection time
        public UInt32 nContinousSec;			// continous time for event
        public UInt32 nUseAcc;				// Acc on
        public UInt32 nUserSetTime;			// only receive systemTime/userTime
        public UInt32 nforceTimeSetting;		//always enable forcet time setting without PC connection
        /// <summary>
        /// This field's size comes from SB500_GPS_INFO. Any change there shifts every later field,
        /// including nChecksumValue, unless PAD is adjusted to match.
        /// </summary>
        public SB500_GPS_INFO gps_speed_info; // gps speed info (for driving mode)

        /// <summary>
        /// The pad holds 1932 UInt32 values, which is 7728 bytes. Shrink it by one for each UInt32
        /// field added above, or nChecksumValue moves and the block no longer matches the device.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1932)]
        public UInt32[] PAD;

        // set&get command when chksum valued
        public UInt32 nChecksumValue;
    }
}
