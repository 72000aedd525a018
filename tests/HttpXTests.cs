/*
 * Tests HttpXCom against one-shot local HTTP peers. A GET raises state changes, HeadersDone,
 * Progress and Done in order. A POST built from an HttpXRequest arrives as multipart form data.
 * Connecting to a port with no listener returns false and reports a nonzero code through Done.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DrabeLor;
using Stubs;
using Xunit;

public class HttpXTests
{
    [Fact]
    public void AGetReachesTheHandlers()
    {
        // Content-Length 5 matches "hello", so the last Progress call reports position 5 of total
        // 5.
        var request = Servers.Http("HTTP/1.1 200 OK\r\nContent-Length: 5\r\n\r\nhello", out int port);
        HttpXCom http = new HttpXComStub();
        var states = new List<HttpXStatesEnum>();
        var events = new List<string>();
        int position = 0, total = 0;
        http.StateChanged += (newState, oldState) => states.Add(newState);
        http.HeadersDone += (method, req, response) => events.Add("HeadersDone");
        http.Progress += (method, req, response, p, t) => { position = p; total = t; };
        // On success Done carries code 0 and the response status line as text.
        http.Done += (method, req, response, code, text) => events.Add($"Done {method} {code} {text}");
        Assert.True(http.Connect("127.0.0.1", port));
        Assert.True(http.Get("/index.html"));
        // The peer returns the request text up to the blank line, plus any body counted by
        // Content-Length.
        Assert.StartsWith("GET /index.html HTTP/1.1\r\n", request.Result);
        Assert.Equal(new[] { "HeadersDone", "Done MethodGET 0 HTTP/1.1 200 OK" }, events);
        Assert.Equal(5, position);
        Assert.Equal(5, total);
        // After the body is received the state returns to StateConnected rather than closing.
        Assert.Equal(new[]
        {
            HttpXStatesEnum.StateConnecting, HttpXStatesEnum.StateConnected, HttpXStatesEnum.StateSendingHeaders, HttpXStatesEnum.StateSendingBody,
            HttpXStatesEnum.StateReceivingHeaders, HttpXStatesEnum.StateReceivingBody, HttpXStatesEnum.StateConnected,
        }, states.ToArray());
    }

    [Fact]
    public void APostedRequestArrivesAsFormData()
    {
        // A 204 with no body lets Post finish without waiting for content.
        var received = Servers.Http("HTTP/1.1 204 No Content\r\n\r\n", out int port);
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "file body");
        HttpXCom http = new HttpXComStub();
        HttpXRequest request = new HttpXRequestStub("/form");
        request.PrepareVariableUpload("name", "value");
        request.PrepareFileUpload("upload", file, "text/plain");
        Assert.True(http.Connect("127.0.0.1", port));
        Assert.True(http.Post(request));
        string text = received.Result;
        Assert.StartsWith("POST /form HTTP/1.1\r\n", text);
        // The boundary is generated, so only its presence is checked.
        Assert.Contains("Content-Type: multipart/form-data; boundary=", text);
        Assert.Contains("Content-Disposition: form-data; name=\"name\"\r\n\r\nvalue\r\n", text);
        // Only the file name goes into filename, not the temporary directory path.
        Assert.Contains("Content-Disposition: form-data; name=\"upload\"; filename=\"" + Path.GetFileName(file) + "\"\r\nContent-Type: text/plain\r\n\r\nfile body\r\n", text);
    }

    [Fact]
    public void NothingListeningEndsInAnError()
    {
        // Binding port 0 yields a free port; stopping the listener leaves nothing listening there.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        HttpXCom http = new HttpXComStub();
        short error = 0;
        http.Done += (method, req, response, code, text) => error = code;
        Assert.False(http.Connect("127.0.0.1", port));
        Assert.NotEqual(0, error);
    }
}
