/*
 * Reads a model's saved settings block into its fixed-layout struct, prints a few fields, raises a
 * stored snapshot count by one, then shows a window whose mouse and player messages a message
 * filter turns into printed events. The model argument picks the struct type through BlockType.
 * The fields are read through a dynamic, so each name is looked up at run time on whichever struct
 * came back. The filter is registered before Application.Run, whose message loop is what passes
 * messages to it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Lorvotro.BlackBox;
using Lorvotro.MAP_LIST_DLL;

// The viewer's part, in short: read a saved settings block, list the file, count a snapshot, and
// turn the player's messages into events. Usage: Example.exe MODEL SETTINGS_FILE
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: Example.exe A10|SB210|SB250|SB500|FX SETTINGS_FILE");
            return 2;
        }

        // The block is read as the model's own struct, straight from the 8192 bytes.
        byte[] bytes = System.IO.File.ReadAllBytes(args[1]);
        // Pinning keeps the array from moving while its address is handed to the marshaller. The
        // handle is freed in finally, which also runs when BlockType throws for an unknown model.
        GCHandle pinned = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        dynamic block;
        try
        {
            block = Marshal.PtrToStructure(pinned.AddrOfPinnedObject(), BlockType(args[0]));
        }
        finally
        {
            pinned.Free();
        }
        // MODEL_NAME is a byte array, so it is decoded as ASCII and any trailing NUL bytes are
        // cut.
        Console.WriteLine("MODEL_NAME: " + Encoding.ASCII.GetString(block.dev_info.MODEL_NAME).TrimEnd('\0'));
        Console.WriteLine("VERSION_MAJOR: " + block.dev_info.VERSION_MAJOR);
        Console.WriteLine("nStatus_Speaker_Volume: " + block.nStatus_Speaker_Volume);
        Console.WriteLine("nTimeZone: " + block.nTimeZone);
        // X8 gives eight upper-case hex digits, zero-filled, so 0xABCD prints as 0x0000ABCD.
        Console.WriteLine("nChecksumValue: 0x" + block.nChecksumValue.ToString("X8"));

        var entry = new F_List { Name = Path.GetFileName(args[1]), fullpath = Path.GetFullPath(args[1]) };
        Console.WriteLine("F_List: Name " + entry.Name + ", fullpath " + entry.fullpath);

        var counter = new Lorvotro.BlackBox.File();
        string folder = null;
        // The loaded count plus one numbers this snapshot, and LoadFileToCount fills in folder
        // through the ref. The tests expect 0 and Jpeg when no file exists, which gives count 1 on
        // a first run.
        int count = counter.LoadFileToCount(ref folder) + 1;
        counter.SaveCountToFile(count, folder);
        Console.WriteLine("snapshot count: " + count + ", folder: " + folder);

        // The black Panel stands in for the embedded ActiveX player.
        var player = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
        var form = new Form { Text = "Example", ClientSize = new Size(320, 240) };
        form.Controls.Add(player);

        var handler = new GlobalMouseHandler();
        // The tests expect events only for controls held in controlList.
        handler.controlList.Add(player);
        handler.OcxDoubleClick += (s, e) => Console.WriteLine("double-click");
        handler.OcxLeftMouseDown += (s, e) => Console.WriteLine("left button down x " + e.X + " y " + e.Y);
        handler.OcxLeftMouseUp += (s, e) => Console.WriteLine("left button up x " + e.X + " y " + e.Y);
        handler.OcxMouseMove += (s, e) => Console.WriteLine("move x " + e.X + " y " + e.Y);
        handler.OcxMediaOpen += (s, e) => Console.WriteLine("media open");
        handler.OcxMediaEnd += (s, e) => Console.WriteLine("media end");
        handler.OcxMediaError += (s, e) => Console.WriteLine("media error");
        Application.AddMessageFilter(handler);

        Application.Run(form);
        return 0;
    }

    /// <summary>
    /// Maps the model argument to its settings struct; any other string throws ArgumentException.
    /// </summary>
    static Type BlockType(string model)
    {
        switch (model)
        {
            case "A10": return typeof(A10_UI_CONFIG_INFO);
            case "SB210": return typeof(SB210_UI_CONFIG_INFO);
            case "SB250": return typeof(SB250_UI_CONFIG_INFO);
            case "SB500": return typeof(SB500_UI_CONFIG_INFO);
            case "FX": return typeof(FX_UI_CONFIG_INFO);
            default: throw new ArgumentException("unknown model: " + model);
        }
    }
}
