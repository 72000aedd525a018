/*
 * Drives the Telnet interface through _ITelnetEvents_Event against the same scripted peer bytes as
 * the AxTelnet test. A handler removed before any data arrives receives nothing. Removing a
 * handler that was never added does nothing.
 */
using System.Text;
using Stubs;
using TELNETLib;
using Xunit;

public class TelnetTests
{
    [Fact]
    public void SessionThroughTheInterfaceAndItsProvider()
    {
        var received = Servers.Scripted(new byte[] { 255, 253, 24, (byte)'h', (byte)'i' }, 7, out int port);
        Telnet telnet = new TelnetStub();
        _ITelnetEvents_Event events = telnet;
        short doOption = 0;
        var text = new StringBuilder();
        var removed = new StringBuilder();
        bool disconnected = false;
        _ITelnetEvents_DataInEventHandler other = (ref string t) => removed.Append(t);
        events.Do += (ref short option) => doOption = option;
        events.DataIn += other;
        events.DataIn += (ref string t) => text.Append(t);
        // Removed before Connect, so it never sees data and removed stays empty.
        events.DataIn -= other;
        events.Disconnected += (ref short code, ref string description) => disconnected = true;
        telnet.RemotePort = port;
        telnet.Connect("127.0.0.1");
        Servers.PumpUntil(telnet.DoEvents, () => text.ToString() == "hi");
        Assert.Equal(24, doOption);
        Assert.Equal("", removed.ToString());
        telnet.WillOption = 24;
        telnet.Send("ls\r\n");
        Assert.Equal(new byte[] { 255, 251, 24, (byte)'l', (byte)'s', 13, 10 }, received.Result);
        // Disconnected fires once the peer has read its 7 bytes and closed the connection.
        Servers.PumpUntil(telnet.DoEvents, () => disconnected);
    }

    [Fact]
    public void ARemoveWithNothingAddedDoesNothing()
    {
        _ITelnetEvents_Event events = new TelnetStub();
        // The test passes as long as this removal does not throw.
        events.Wont -= (ref short option) => { };
    }
}
