/*
 * Tests for the AxTelnet ActiveX wrapper. Reading a property before any component is attached
 * throws. A session driven through the control against a scripted local peer raises Do, DataIn and
 * Disconnected as the peer's bytes arrive. The event multicaster hands changes that handlers make
 * to ref arguments back to its caller.
 */
using System.Text;
using System.Windows.Forms;
using AxTELNETLib;
using Stubs;
using Xunit;

public class AxTelnetTests
{
    /// <summary>
    /// Three leading bytes form a telnet command that the control reports through Do with option
    /// 24, followed by the text "hi" for DataIn.
    /// </summary>
    static readonly byte[] ServerSends = { 255, 253, 24, (byte)'h', (byte)'i' };
    /// <summary>
    /// Bytes the peer expects: the three-byte reply produced once WillOption is 24, then the sent
    /// line; the length, 7, is how many bytes Scripted reads before closing.
    /// </summary>
    static readonly byte[] ClientSends = { 255, 251, 24, (byte)'l', (byte)'s', 13, 10 };

    [Fact]
    public void WithNoComponentAPropertyReadIsRefused()
    {
        var control = new AxTelnet();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Connected);
    }

    [Fact]
    public void SessionThroughTheControl()
    {
        var received = Servers.Scripted(ServerSends, ClientSends.Length, out int port);
        var control = new AxTelnet();
        // Attaching the component and event sink makes the control active; without it, the
        // property sets below would throw as in the first test.
        ActiveXSite.Attach(control, new TelnetStub(), new AxTelnetEventMulticaster(control), typeof(TELNETLib._ITelnetEvents));
        short doOption = 0;
        var text = new StringBuilder();
        bool disconnected = false;
        control.Do += (s, e) => doOption = e.optionCode;
        control.DataIn += (s, e) => text.Append(e.text);
        control.Disconnected += (s, e) => disconnected = true;
        control.RemotePort = port;
        control.Connect("127.0.0.1");
        // Events arrive only while DoEvents is pumped; PumpUntil polls for up to 10 seconds, then
        // asserts.
        Servers.PumpUntil(control.DoEvents, () => text.ToString() == "hi");
        Assert.Equal(24, doOption);
        control.WillOption = 24;
        control.Send("ls\r\n");
        Assert.Equal(ClientSends, received.Result);
        // The peer closes the connection after reading its 7 bytes, which is what raises
        // Disconnected.
        Servers.PumpUntil(control.DoEvents, () => disconnected);
        Assert.False(control.Connected);
    }

    [Fact]
    public void AHandlersChangeGoesBackToTheCaller()
    {
        var control = new AxTelnet();
        var multicaster = new AxTelnetEventMulticaster(control);
        // No component is attached; the multicaster is called directly.
        control.DataIn += (s, e) => e.text = "changed";
        control.Error += (s, e) => { e.errorCode = 2; e.description = "two"; };
        string text = "sent";
        short code = 1;
        string description = "one";
        multicaster.DataIn(ref text);
        multicaster.Error(ref code, ref description);
        Assert.Equal("changed", text);
        Assert.Equal(2, code);
        Assert.Equal("two", description);
    }
}
