// Stand-in for the HTTP COM component (DrabeLor.HttpXComClass, HttpXRequestClass, HttpXHeadersClass),
// which can't be had on this machine: an HTTP/1.1 client (plain, no TLS) over the framework's own
// sockets, with the request, response and header objects it hands out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using DrabeLor;

namespace Stubs
{
    public class HttpXComStub : ConnectionPointContainer, HttpXCom
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly string[] StateNames =
            { "Not connected", "Connecting", "Connected", "Sending headers", "Sending body", "Receiving headers", "Receiving body", "Disconnecting" };

        private string host;
        private int port;
        private TcpClient client;
        private Stream stream;
        private HttpXStatesEnum state = HttpXStatesEnum.StateNotConnected;

        public HttpXComStub() : base(typeof(_IHttpXComEvents), typeof(_IHttpXComEvents_Event))
        {
        }

        private _IHttpXComEvents_Event Provider => (_IHttpXComEvents_Event)Events;

        private IEnumerable<_IHttpXComEvents> Sinks => Sinks<_IHttpXComEvents>();

        public void About()
        {
        }

        public string StateString(HttpXStatesEnum StateNo) => StateNames[(int)StateNo];

        public bool Connect(object Host, object Port)
        {
            host = Convert.ToString(Host);
            port = Port == null || Port is System.Reflection.Missing ? 80 : Convert.ToInt32(Port);
            Reset();
            SetState(HttpXStatesEnum.StateConnecting);
            try
            {
                Open();
            }
            catch (Exception e)
            {
                Fail(HttpXMethodsEnum.MethodUnknown, null, null, e);
                return false;
            }
            SetState(HttpXStatesEnum.StateConnected);
            foreach (var sink in Sinks) sink.Connected();
            return true;
        }

        public void Disconnect()
        {
            if (state == HttpXStatesEnum.StateNotConnected) return;
            SetState(HttpXStatesEnum.StateDisconnecting);
            Close();
            SetState(HttpXStatesEnum.StateNotConnected);
            foreach (var sink in Sinks) sink.Disconnected();
        }

        public void Reset()
        {
            Close();
            SetState(HttpXStatesEnum.StateNotConnected);
        }

        public bool Get(object Request) => Exchange(HttpXMethodsEnum.MethodGET, "GET", Request);
        public bool Head(object Request) => Exchange(HttpXMethodsEnum.MethodHEAD, "HEAD", Request);
        public bool Put(object Request) => Exchange(HttpXMethodsEnum.MethodPUT, "PUT", Request);
        public bool Post(object Request) => Exchange(HttpXMethodsEnum.MethodPOST, "POST", Request);
        public bool Trace(object Request) => Exchange(HttpXMethodsEnum.MethodTRACE, "TRACE", Request);
        public bool Delete(object Request) => Exchange(HttpXMethodsEnum.MethodDELETE, "DELETE", Request);
        public bool Custom(ref string Method, object Request) => Exchange(HttpXMethodsEnum.MethodCUSTOM, Method, Request);

        private bool Exchange(HttpXMethodsEnum method, string verb, object requested)
        {
            var request = requested as HttpXRequestStub ?? new HttpXRequestStub(requested is string path ? path : "/");
            var response = new HttpXResponseStub();
            try
            {
                if (state == HttpXStatesEnum.StateNotConnected) throw new InvalidOperationException("Not connected");
                if (client == null) Open();
                bool form = method == HttpXMethodsEnum.MethodPOST || method == HttpXMethodsEnum.MethodPUT;
                string contentType = null;
                byte[] body = form ? request.Body(out contentType) : new byte[0];
                string requestLine = verb + " " + request.Target + " HTTP/1.1";
                var head = new StringBuilder(requestLine + "\r\nHost: " + host + (port == 80 ? "" : ":" + port) + "\r\n");
                if (form && request.HasContent) head.Append("Content-Type: " + contentType + "\r\n");
                if (form) head.Append("Content-Length: " + body.Length + "\r\n");
                SetState(HttpXStatesEnum.StateSendingHeaders);
                foreach (var sink in Sinks) sink.Debug(requestLine);
                byte[] headBytes = Latin1.GetBytes(head + "\r\n");
                stream.Write(headBytes, 0, headBytes.Length);
                SetState(HttpXStatesEnum.StateSendingBody);
                stream.Write(body, 0, body.Length);
                SetState(HttpXStatesEnum.StateReceivingHeaders);
                do
                {
                    response.StatusLine = ReadLine();
                    response.Headers.Clear();
                    for (string line; (line = ReadLine()) != "";)
                    {
                        int colon = line.IndexOf(':');
                        response.Headers.Add(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
                    }
                }
                while (response.StatusCode == 100);
                foreach (var sink in Sinks) sink.Debug(response.StatusLine);
                foreach (var sink in Sinks) sink.HeadersDone(method, request, response);
                SetState(HttpXStatesEnum.StateReceivingBody);
                ReadBody(method, request, response);
                if (response.ClosesConnection) Close();
                SetState(HttpXStatesEnum.StateConnected);
                foreach (var sink in Sinks) sink.Done(method, request, response, 0, response.StatusLine);
                return true;
            }
            catch (Exception e)
            {
                Fail(method, request, response, e);
                return false;
            }
        }

        private void ReadBody(HttpXMethodsEnum method, HttpXRequest request, HttpXResponseStub response)
        {
            var body = new MemoryStream();
            int code = response.StatusCode;
            if (method == HttpXMethodsEnum.MethodHEAD || code == 204 || code == 304 || code / 100 == 1)
            {
                response.Body = body.ToArray();
                return;
            }
            string length = response.Headers.Value("Content-Length");
            int total = length == null ? -1 : int.Parse(length);
            if ((response.Headers.Value("Transfer-Encoding") ?? "").IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                for (int size; (size = Convert.ToInt32(ReadLine().Split(';')[0].Trim(), 16)) > 0; ReadLine())
                {
                    Copy(size, body, method, request, response, total);
                }
                while (ReadLine() != "") { }
            }
            else if (total >= 0)
            {
                Copy(total, body, method, request, response, total);
            }
            else
            {
                response.ClosesConnection = true;
                Copy(int.MaxValue, body, method, request, response, total);
            }
            response.Body = body.ToArray();
        }

        /// <summary>Reads count bytes (or up to the end of the stream) into body, firing Progress.</summary>
        private void Copy(int count, MemoryStream body, HttpXMethodsEnum method, HttpXRequest request, HttpXResponseStub response, int total)
        {
            var buffer = new byte[8192];
            while (count > 0)
            {
                int n = stream.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (n == 0)
                {
                    if (count == int.MaxValue) return;
                    throw new IOException("The server closed the connection before the body ended");
                }
                body.Write(buffer, 0, n);
                if (count != int.MaxValue) count -= n;
                foreach (var sink in Sinks) sink.Progress(method, request, response, (int)body.Length, total);
            }
        }

        private string ReadLine()
        {
            var line = new MemoryStream();
            for (int b; (b = stream.ReadByte()) != '\n';)
            {
                if (b < 0) throw new IOException("The server closed the connection");
                line.WriteByte((byte)b);
            }
            return Latin1.GetString(line.ToArray()).TrimEnd('\r');
        }

        private void Open()
        {
            client = new TcpClient();
            try
            {
                client.Connect(host, port);
            }
            catch
            {
                Close();
                throw;
            }
            stream = new BufferedStream(client.GetStream());
        }

        private void Close()
        {
            client?.Close();
            client = null;
            stream = null;
        }

        private void Fail(HttpXMethodsEnum method, HttpXRequest request, HttpXResponse response, Exception e)
        {
            Reset();
            short code = (short)(e is SocketException se ? (int)se.SocketErrorCode : e.InnerException is SocketException ie ? (int)ie.SocketErrorCode : -1);
            foreach (var sink in Sinks) sink.Done(method, request, response, code, e.Message);
        }

        private void SetState(HttpXStatesEnum newState)
        {
            HttpXStatesEnum oldState = state;
            if (oldState == newState) return;
            state = newState;
            foreach (var sink in Sinks) sink.StateChanged(newState, oldState);
        }

        event _IHttpXComEvents_CertificateInfoEventHandler _IHttpXComEvents_Event.CertificateInfo { add => Provider.CertificateInfo += value; remove => Provider.CertificateInfo -= value; }
        event _IHttpXComEvents_ProgressEventHandler _IHttpXComEvents_Event.Progress { add => Provider.Progress += value; remove => Provider.Progress -= value; }
        event _IHttpXComEvents_HeadersDoneEventHandler _IHttpXComEvents_Event.HeadersDone { add => Provider.HeadersDone += value; remove => Provider.HeadersDone -= value; }
        event _IHttpXComEvents_DisconnectedEventHandler _IHttpXComEvents_Event.Disconnected { add => Provider.Disconnected += value; remove => Provider.Disconnected -= value; }
        event _IHttpXComEvents_ConnectedEventHandler _IHttpXComEvents_Event.Connected { add => Provider.Connected += value; remove => Provider.Connected -= value; }
        event _IHttpXComEvents_DebugEventHandler _IHttpXComEvents_Event.Debug { add => Provider.Debug += value; remove => Provider.Debug -= value; }
        event _IHttpXComEvents_DoneEventHandler _IHttpXComEvents_Event.Done { add => Provider.Done += value; remove => Provider.Done -= value; }
        event _IHttpXComEvents_StateChangedEventHandler _IHttpXComEvents_Event.StateChanged { add => Provider.StateChanged += value; remove => Provider.StateChanged -= value; }
    }

    /// <summary>A request for one path, with the variables and files that Post and Put send as multipart/form-data.</summary>
    public class HttpXRequestStub : HttpXRequest
    {
        private readonly List<(string Name, string Filename, byte[] Data, string ContentType)> fields = new List<(string, string, byte[], string)>();

        /// <param name="path">a path, or a URL on the connected host</param>
        public HttpXRequestStub(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>The request target: the path and query of a URL, "/" when empty.</summary>
        public string Target => string.IsNullOrEmpty(Path) ? "/" : Uri.TryCreate(Path, UriKind.Absolute, out Uri url) && url.Scheme.StartsWith("http") ? url.PathAndQuery : Path;

        internal bool HasContent => fields.Count > 0;

        public void PrepareFileUpload(string VarName, string Filename, object ContentType) =>
            fields.Add((VarName, System.IO.Path.GetFileName(Filename), File.ReadAllBytes(Filename), ContentType as string ?? "application/octet-stream"));

        public void PrepareVariableUpload(string VarName, string VarValue, object ContentType) =>
            fields.Add((VarName, null, Encoding.UTF8.GetBytes(VarValue ?? ""), ContentType as string));

        internal byte[] Body(out string contentType)
        {
            string boundary = "----HttpX" + Guid.NewGuid().ToString("N");
            contentType = "multipart/form-data; boundary=" + boundary;
            var body = new MemoryStream();
            if (!HasContent) return body.ToArray();
            foreach (var field in fields)
            {
                string head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Name + "\""
                    + (field.Filename == null ? "" : "; filename=\"" + field.Filename + "\"") + "\r\n"
                    + (field.ContentType == null ? "" : "Content-Type: " + field.ContentType + "\r\n") + "\r\n";
                Write(body, Encoding.UTF8.GetBytes(head));
                Write(body, field.Data);
                Write(body, Encoding.ASCII.GetBytes("\r\n"));
            }
            Write(body, Encoding.ASCII.GetBytes("--" + boundary + "--\r\n"));
            return body.ToArray();
        }

        private static void Write(Stream stream, byte[] bytes) => stream.Write(bytes, 0, bytes.Length);
    }

    /// <summary>A response: its status line, headers and body.</summary>
    public class HttpXResponseStub : HttpXResponse
    {
        public string StatusLine { get; internal set; } = "";
        public int StatusCode => int.TryParse(StatusLine.Split(' ').ElementAtOrDefault(1), out int code) ? code : 0;
        public HttpXHeadersStub Headers { get; } = new HttpXHeadersStub();
        public byte[] Body { get; internal set; } = new byte[0];

        internal bool ClosesConnection
        {
            get => closes || (Headers.Value("Connection") ?? "").Equals("close", StringComparison.OrdinalIgnoreCase)
                || StatusLine.StartsWith("HTTP/1.0") && !(Headers.Value("Connection") ?? "").Equals("keep-alive", StringComparison.OrdinalIgnoreCase);
            set => closes = value;
        }

        private bool closes;
    }

    public class HttpXHeaderStub : HttpXHeader
    {
        public string Name { get; internal set; }
        public string Value { get; internal set; }
    }

    /// <summary>Headers in order; an item is found by its name (any case) or its index from 0.</summary>
    public class HttpXHeadersStub : HttpXHeaders
    {
        private readonly List<HttpXHeaderStub> headers = new List<HttpXHeaderStub>();

        public HttpXHeader get_Item(object ID) => Find(ID);

        public void set_Item(object ID, string pVal)
        {
            var header = Find(ID);
            if (header != null) header.Value = pVal;
            else if (ID is string name) Add(name, pVal);
            else throw new ArgumentOutOfRangeException(nameof(ID));
        }

        public void Remove(object ID) => headers.Remove(Find(ID));

        public void Clear() => headers.Clear();

        public IEnumerator GetEnumerator() => headers.GetEnumerator();

        internal void Add(string name, string value) => headers.Add(new HttpXHeaderStub { Name = name, Value = value });

        internal string Value(string name) => Find(name)?.Value;

        private HttpXHeaderStub Find(object ID) => ID is string name
            ? headers.FirstOrDefault(h => h.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            : headers[Convert.ToInt32(ID)];
    }
}
