/*
 * Feeds hand-built window messages straight into PreFilterMessage and records, in order, which
 * events the handler raises. Each message targets a panel's handle, and only a panel added to
 * controlList is expected to raise anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvotro.BlackBox;
using Xunit;

public class GlobalMouseHandlerTests : IDisposable
{
    readonly Panel player = new Panel();
    readonly GlobalMouseHandler handler = new GlobalMouseHandler();
    readonly List<string> raised = new List<string>();

    public GlobalMouseHandlerTests()
    {
        handler.controlList.Add(player);
        handler.OcxDoubleClick += (s, e) => raised.Add("DoubleClick");
        handler.OcxLeftMouseDown += (s, e) => raised.Add($"LeftMouseDown {e.Button} {e.X} {e.Y}");
        handler.OcxLeftMouseUp += (s, e) => raised.Add("LeftMouseUp");
        handler.OcxMouseMove += (s, e) => raised.Add("MouseMove");
        handler.OcxMediaOpen += (s, e) => raised.Add("MediaOpen");
        handler.OcxMediaEnd += (s, e) => raised.Add("MediaEnd");
        handler.OcxMediaError += (s, e) => raised.Add("MediaError");
    }

    public void Dispose() => player.Dispose();

    void Send(Control target, int msg, int wParam, int lParam)
    {
        Message m = Message.Create(target.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
        // False means the filter passes the message on to its control instead of swallowing it.
        Assert.False(handler.PreFilterMessage(ref m));
    }

    [Fact]
    public void MouseMessagesOfAListedPlayerBecomeEvents()
    {
        // 0x0201 is WM_LBUTTONDOWN, and lParam holds X in its low word and Y in its high word, so
        // 0x00C80064 gives X 100 and Y 200.
        Send(player, 0x0201, 0, 0x00C80064);
        Send(player, 0x0203, 0, 0);
        Assert.Equal(new[] { "LeftMouseDown Left 100 200", "DoubleClick" }, raised);
    }

    [Fact]
    public void AnErrorIsReportedByTheEndThatFollowsIt()
    {
        Send(player, 0x0055, 3, 0);
        // A 6 raises nothing on its own but makes the next 7 report MediaError instead of
        // MediaEnd. The 7 after that is a plain MediaEnd again.
        Send(player, 0x0055, 6, 0);
        Send(player, 0x0055, 7, 0);
        Assert.Equal(new[] { "MediaOpen", "MediaError" }, raised);
        Send(player, 0x0055, 7, 0);
        Assert.Equal(new[] { "MediaOpen", "MediaError", "MediaEnd" }, raised);
    }

    [Fact]
    public void AControlNotInTheListRaisesNothing()
    {
        using (var other = new Panel())
        {
            Send(other, 0x0201, 0, 0x00C80064);
            Send(other, 0x0055, 3, 0);
        }
        Assert.Empty(raised);
    }
}
