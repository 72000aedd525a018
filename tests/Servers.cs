using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

/// <summary>Scripted peers on 127.0.0.1 and a pump for the components' DoEvents.</summary>
static class Servers
{
    /// <summary>Accepts one connection, sends <paramref name="send"/>, reads <paramref name="expect"/> bytes, then closes.</summary>
    public static Task<byte[]> Scripted(byte[] send, int expect, out int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        return Task.Run(() =>
        {
            using (var client = listener.AcceptTcpClient())
            {
                listener.Stop();
                var stream = client.GetStream();
                stream.ReadTimeout = 10000;
                stream.Write(send, 0, send.Length);
                var got = new byte[expect];
                int n = 0;
                for (int r; n < expect && (r = stream.Read(got, n, expect - n)) > 0; n += r) { }
                return got.Take(n).ToArray();
            }
        });
    }

    public static void PumpUntil(Action doEvents, Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed < TimeSpan.FromSeconds(10))
        {
            doEvents();
            Thread.Sleep(20);
        }
        Assert.True(done());
    }
}
