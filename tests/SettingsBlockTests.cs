/*
 * Pins down the binary layout shared by the five model settings structs, and round-trips an FX
 * block through raw bytes to show each field lands where the marshaller places it. The checks use
 * Marshal.SizeOf and OffsetOf, so they test the marshalled layout, not the managed one.
 */
using System;
using System.Runtime.InteropServices;
using Lorvotro.BlackBox;
using Xunit;

public class SettingsBlockTests
{
    [Theory]
    [InlineData(typeof(A10_UI_CONFIG_INFO))]
    [InlineData(typeof(SB210_UI_CONFIG_INFO))]
    [InlineData(typeof(SB250_UI_CONFIG_INFO))]
    [InlineData(typeof(SB500_UI_CONFIG_INFO))]
    [InlineData(typeof(FX_UI_CONFIG_INFO))]
    public void EveryBlockIs8192BytesWithTheChecksumLast(Type block)
    {
        // Each block fills 8192 bytes with the checksum in its last four (8192 - 4 = 8188).
        // nStatus_Parking sits at 264 in all five, so the blocks line up at least that far for
        // every model.
        Assert.Equal(8192, Marshal.SizeOf(block));
        Assert.Equal(8188, (int)Marshal.OffsetOf(block, "nChecksumValue"));
        Assert.Equal(264, (int)Marshal.OffsetOf(block, "nStatus_Parking"));
    }

    [Fact]
    public void FxFieldsAfterItsExtrasLieEightBytesFurtherOn()
    {
        // From nStatus_Speaker_Volume on, FX offsets lie 8 bytes past SB250's, so FX cannot be
        // read with SB250 offsets.
        Assert.Equal((int)Marshal.OffsetOf(typeof(SB250_UI_CONFIG_INFO), "nStatus_Speaker_Volume") + 8,
            (int)Marshal.OffsetOf(typeof(FX_UI_CONFIG_INFO), "nStatus_Speaker_Volume"));
    }

    [Fact]
    public void FxBlockSurvivesTheTripToBytesAndBack()
    {
        // Every array field is given an array before marshalling. The negative nTimeZone and
        // nBrightness check that signed fields keep their sign.
        var block = new FX_UI_CONFIG_INFO
        {
            dev_info = new FX_DEV_INFO { MODEL_NAME = new byte[32], PAD = new uint[4] },
            camera_config = new FX_CAMERA_CONFIG[5],
            nTimeZone = -300,
            pc_viewer_time = new FX_PC_VIEWER_TIME { v_sec = 5, v_min = 4, v_hour = 3, v_day = 2, v_month = 1, v_year = 2026, PAD = new uint[4] },
            PAD = new uint[1910],
            nChecksumValue = 0xA5A5F00D,
        };
        // Struct array elements start with null PAD arrays, so each camera entry needs its own.
        for (int i = 0; i < 5; i++) block.camera_config[i].PAD = new uint[3];
        block.camera_config[4].nBrightness = -7;

        byte[] bytes = new byte[8192];
        IntPtr buffer = Marshal.AllocHGlobal(8192);
        try
        {
            Marshal.StructureToPtr(block, buffer, false);
            // Copying out to a managed array and back in imitates reading the block from a file,
            // and the same bytes are checked below.
            Marshal.Copy(buffer, bytes, 0, 8192);
            Marshal.Copy(bytes, 0, buffer, 8192);
            var back = (FX_UI_CONFIG_INFO)Marshal.PtrToStructure(buffer, typeof(FX_UI_CONFIG_INFO));

            Assert.Equal(-7, back.camera_config[4].nBrightness);
            Assert.Equal(-300, back.nTimeZone);
            Assert.Equal(2026u, back.pc_viewer_time.v_year);
            Assert.Equal(5u, back.pc_viewer_time.v_sec);
            Assert.Equal(0xA5A5F00Du, back.nChecksumValue);
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }

        // camera_config[4] starts at 64 + 4 * 40; nBrightness is its fifth word.
        Assert.Equal(-7, BitConverter.ToInt32(bytes, 64 + 4 * 40 + 16));
        Assert.Equal(-300, BitConverter.ToInt32(bytes, (int)Marshal.OffsetOf(typeof(FX_UI_CONFIG_INFO), "nTimeZone")));
        int viewerTime = (int)Marshal.OffsetOf(typeof(FX_UI_CONFIG_INFO), "pc_viewer_time");
        Assert.Equal(5u, BitConverter.ToUInt32(bytes, viewerTime));
        // v_year is the sixth word, so it lies 5 * 4 = 20 bytes into pc_viewer_time.
        Assert.Equal(2026u, BitConverter.ToUInt32(bytes, viewerTime + 20));
        Assert.Equal(0xA5A5F00Du, BitConverter.ToUInt32(bytes, 8188));
    }
}
