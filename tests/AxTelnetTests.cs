using System.Windows.Forms;
using AxTELNETLib;
using Xunit;

public class AxTelnetTests
{
    [Fact]
    public void WithNoComponentAPropertyReadIsRefused()
    {
        var control = new AxTelnet();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Connected);
    }
}
