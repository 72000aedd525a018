/*
 * Starts dnsmasq once per test class as a local DNS server. It holds two MX records for
 * example.test and an address-only name, nomx.test. Resolve on an address must raise one Response
 * per mail exchanger, sorted by precedence. An empty address, or a domain with no MX record,
 * raises Error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MXLib;
using Stubs;
using Xunit;

/// <summary>Debian's dnsmasq on 127.0.0.1 and a free port, answering for the domain test.</summary>
public sealed class Dnsmasq : IDisposable
{
    public readonly IPEndPoint Server;
    private readonly Process process;

    public Dnsmasq()
    {
        int port;
        // A UDP socket bound to port 0 reveals a free port; it is disposed before dnsmasq binds
        // that port.
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        Server = new IPEndPoint(IPAddress.Loopback, port);
        // The precedence-20 host is listed first, so the 10-before-20 order in the results comes
        // from MX, not from the configuration.
        process = Process.Start(new ProcessStartInfo("/usr/sbin/dnsmasq",
            $"--no-daemon --no-resolv --no-hosts --listen-address=127.0.0.1 --bind-interfaces --port={port} --local=/test/ --local-ttl=300 "
            + "--mx-host=example.test,mail2.example.test,20 --mx-host=example.test,mail1.example.test,10 --host-record=nomx.test,127.0.0.2")
            { UseShellExecute = false, RedirectStandardError = true });
        // There is no readiness check; the fixed wait gives dnsmasq time to start listening.
        Thread.Sleep(500);
    }

    public void Dispose() => process.Kill();
}

public class MXTests : IClassFixture<Dnsmasq>
{
    private readonly List<string> events = new List<string>();
    private readonly MX mx;

    /// <summary>
    /// xUnit shares one Dnsmasq across the class but builds a new MXTests per test, so events
    /// starts empty each time.
    /// </summary>
    public MXTests(Dnsmasq dns)
    {
        mx = new MXStub(dns.Server);
        mx.Response += (ref short id, ref string domain, ref string server, ref short precedence, ref int ttl, ref short status, ref string description) =>
            events.Add($"Response {id} {domain} {server} {precedence} {ttl} {status}");
        mx.Error += (ref short code, ref string description) => events.Add("Error");
    }

    [Fact]
    public void AnAddressResolvesToItsMailExchangersInPrecedenceOrder()
    {
        mx.Resolve("someone@example.test");
        // Both responses carry id 1, TTL 300 from --local-ttl, and status 0.
        Assert.Equal(new[] { "Response 1 example.test mail1.example.test 10 300 0", "Response 1 example.test mail2.example.test 20 300 0" }, events.ToArray());
    }

    [Fact]
    public void AnEmptyAddressAndADomainWithNoMailExchangerEndInError()
    {
        mx.Resolve("");
        mx.Resolve("someone@nomx.test");
        // Each call adds exactly one Error and no Response.
        Assert.Equal(new[] { "Error", "Error" }, events.ToArray());
    }
}
