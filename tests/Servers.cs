using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

/// <summary>Scripted peers on 127.0.0.1 and a pump for the components' DoEvents.</summary>
static class Servers
{
    /// <summary>Accepts one connection on 127.0.0.1, runs <paramref name="script"/> on it, then closes.</summary>
    private static Task<T> Serve<T>(out int port, Func<NetworkStream, T> script)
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
                return script(stream);
            }
        });
    }

    /// <summary>Accepts one connection, sends <paramref name="send"/>, reads <paramref name="expect"/> bytes, then closes.</summary>
    public static Task<byte[]> Scripted(byte[] send, int expect, out int port) => Serve(out port, stream =>
    {
        stream.Write(send, 0, send.Length);
        var got = new byte[expect];
        int n = 0;
        for (int r; n < expect && (r = stream.Read(got, n, expect - n)) > 0; n += r) { }
        return got.Take(n).ToArray();
    });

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

    /// <summary>Accepts one HTTP request, answers it with <paramref name="response"/>, and returns the request as text.</summary>
    public static Task<string> Http(string response, out int port) => Serve(out port, stream =>
    {
        var request = new StringBuilder();
        while (!request.ToString().EndsWith("\r\n\r\n")) request.Append((char)stream.ReadByte());
        var length = Regex.Match(request.ToString(), @"Content-Length: (\d+)");
        for (int n = length.Success ? int.Parse(length.Groups[1].Value) : 0; n > 0; n--) request.Append((char)stream.ReadByte());
        byte[] bytes = Encoding.ASCII.GetBytes(response);
        stream.Write(bytes, 0, bytes.Length);
        return request.ToString();
    });
}
