// Runs one job of the libraries on this machine, through their stand-in components (stubs/).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Stubs;

/// <summary>
/// Each command builds its component, hooks every event it raises to a line of console output, runs
/// one job and maps the outcome to an exit code: 0 when the job succeeds (mime, axmime and mx
/// always give 0), 1 when a telnet session or HTTP request reports failure, and 2 for a wrong
/// command line.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            return Usage();
        }
        // Everything after the command name is passed on. For example, "telnet example.org 23 ls"
        // gives rest = ["example.org", "23", "ls"]: host example.org, port 23 and the single line
        // "ls".
        string[] rest = args.Skip(1).ToArray();
        switch (args[0])
        {
            // Each guard requires the minimum count of arguments for its command; with fewer, no
            // case matches and default prints the usage.
            case "axtelnet" when rest.Length >= 2: return AxTelnetSession(rest[0], int.Parse(rest[1]), rest.Skip(2).ToArray()) ? 0 : 1;
            case "telnet" when rest.Length >= 2: return TelnetSession(rest[0], int.Parse(rest[1]), rest.Skip(2).ToArray()) ? 0 : 1;
            case "mime" when rest.Length >= 2: MimeRoundTrip(rest[0], rest.Skip(1).ToArray()); return 0;
            case "axmime" when rest.Length >= 1: AxMimeRoundTrip(rest); return 0;
            case "mx" when rest.Length >= 2: MailExchangers(rest[0], rest.Skip(1).ToArray()); return 0;
            case "http" when rest.Length >= 3: return HttpRequest(rest[0], int.Parse(rest[1]), rest[2], rest.Skip(3).ToArray()) ? 0 : 1;
            default: return Usage();
        }
    }

    /// <summary>
    /// Writes to standard error and returns 2, so a wrong command line can be told apart from a
    /// failed job, which gives 1.
    /// </summary>
    static int Usage()
    {
        Console.Error.WriteLine("usage: Example.exe axtelnet|telnet HOST PORT LINE...");
        Console.Error.WriteLine("       Example.exe mime OUT FILE...");
        Console.Error.WriteLine("       Example.exe axmime FILE...");
        Console.Error.WriteLine("       Example.exe http HOST PORT PATH [NAME=VALUE...]");
        Console.Error.WriteLine("       Example.exe mx SERVER:PORT ADDRESS...");
        return 2;
    }

    /// <summary>Pumps DoEvents for a few seconds, or until the session ends.</summary>
    static void Pump(Action doEvents, Func<bool> connected)
    {
        // At most 30 rounds of 100 ms, so about three seconds. connected() is checked before each
        // round, so pumping stops at once when the session ends.
        for (int i = 0; i < 30 && connected(); i++)
        {
            doEvents();
            Thread.Sleep(100);
        }
    }

    /// <summary>Connects, sends each line, and disconnects; false when Connect did not connect.</summary>
    static bool Session(string host, string[] lines, Action<string> connect, Func<bool> connected, Action doEvents, Action<string> send, Action disconnect)
    {
        // Only this first check decides the result. If the session drops later, the lines are
        // still sent and true is still returned.
        connect(host);
        if (!connected()) return false;
        // Pumps once before the first line, so that the server's greeting and option negotiation
        // can arrive and be answered first.
        Pump(doEvents, connected);
        foreach (string line in lines)
        {
            // Each line ends in CR LF, the telnet line end.
            send(line + "\r\n");
            Pump(doEvents, connected);
        }
        // Runs after the last line whether or not the server has already closed the session.
        disconnect();
        return true;
    }

    static bool AxTelnetSession(string host, int port, string[] lines)
    {
        var telnet = new AxTELNETLib.AxTelnet();
        // Gives the control its TelnetStub and advises the control's multicaster on the stub's
        // connection point, so the handlers below receive the stub's events. The control's
        // properties and methods work through that component, so this must come before RemotePort
        // and Connect.
        ActiveXSite.Attach(telnet, new TelnetStub(), new AxTELNETLib.AxTelnetEventMulticaster(telnet), typeof(TELNETLib._ITelnetEvents));
        telnet.ConnectedEvent += (s, e) => Console.WriteLine($"Connected {e.statusCode} {e.description}");
        telnet.ReadyToSend += (s, e) => Console.WriteLine("ReadyToSend");
        telnet.DataIn += (s, e) => Console.Write($"DataIn {e.text}");
        // Refuses every option the server asks for or offers, so that the session goes on in plain text.
        telnet.Do += (s, e) => { Console.WriteLine($"Do {e.optionCode}"); telnet.WontOption = e.optionCode; };
        telnet.Dont += (s, e) => Console.WriteLine($"Dont {e.optionCode}");
        telnet.Will += (s, e) => { Console.WriteLine($"Will {e.optionCode}"); telnet.DontOption = e.optionCode; };
        telnet.Wont += (s, e) => Console.WriteLine($"Wont {e.optionCode}");
        telnet.SubOption += (s, e) => Console.WriteLine($"SubOption {e.subOption}");
        telnet.CommandEvent += (s, e) => Console.WriteLine($"Command {e.commandCode}");
        telnet.Error += (s, e) => Console.WriteLine($"Error {e.errorCode} {e.description}");
        telnet.Disconnected += (s, e) => Console.WriteLine($"Disconnected {e.statusCode} {e.description}");
        // Connect takes only the host, so the port has to be set beforehand.
        telnet.RemotePort = port;
        // Connected is read through a lambda, so that Session and Pump see its current value on
        // every check.
        return Session(host, lines, telnet.Connect, () => telnet.Connected, telnet.DoEvents, telnet.Send, telnet.Disconnect);
    }

    static bool TelnetSession(string host, int port, string[] lines)
    {
        TELNETLib.Telnet telnet = new TelnetStub();
        // Events are hooked through the events interface. Its handlers take their arguments by
        // ref, unlike the EventArgs handlers of AxTelnet.
        TELNETLib._ITelnetEvents_Event events = telnet;
        events.Connected += (ref short code, ref string text) => Console.WriteLine($"Connected {code} {text}");
        events.ReadyToSend += () => Console.WriteLine("ReadyToSend");
        events.DataIn += (ref string text) => Console.Write($"DataIn {text}");
        events.Do += (ref short option) => { Console.WriteLine($"Do {option}"); telnet.WontOption = option; };
        events.Dont += (ref short option) => Console.WriteLine($"Dont {option}");
        events.Will += (ref short option) => { Console.WriteLine($"Will {option}"); telnet.DontOption = option; };
        events.Wont += (ref short option) => Console.WriteLine($"Wont {option}");
        events.SubOption += (ref string option) => Console.WriteLine($"SubOption {option}");
        events.Command += (ref short code) => Console.WriteLine($"Command {code}");
        events.Error += (ref short code, ref string text) => Console.WriteLine($"Error {code} {text}");
        events.Disconnected += (ref short code, ref string text) => Console.WriteLine($"Disconnected {code} {text}");
        telnet.RemotePort = port;
        // Connected is both an event of _ITelnetEvents_Event and a property of ITelnet, and Telnet
        // converts to both, so the property is read through ITelnet to pick it.
        TELNETLib.ITelnet t = telnet;
        return Session(host, lines, telnet.Connect, () => t.Connected, telnet.DoEvents, telnet.Send, telnet.Disconnect);
    }

    /// <summary>Encodes the files as base64 parts into the file OUT, decodes OUT again and prints its parts.</summary>
    static void MimeRoundTrip(string output, string[] files)
    {
        MIMELib.MIME mime = new MimeStub();
        mime.Progress += (ref short percentDone) => Console.WriteLine($"Progress {percentDone}");
        AddFiles(mime, files);
        // For EncodeToFile, Message names the file OUT that receives the encoded message.
        mime.Message = output;
        mime.EncodeToFile();
        // Clears the parts set by AddFiles, so that PrintParts shows only what decoding read back.
        // Message is pointed at OUT again before decoding.
        mime.ResetData();
        mime.Message = output;
        mime.DecodeFromFile();
        PrintParts(mime);
    }

    /// <summary>The same round trip through the control AxMIME, with EncodeToString and DecodeFromString.</summary>
    static void AxMimeRoundTrip(string[] files)
    {
        var mime = new AxMIMELib.AxMIME();
        ActiveXSite.Attach(mime, new MimeStub(), new AxMIMELib.AxMIMEEventMulticaster(mime), typeof(MIMELib._IMIMEEvents));
        mime.Progress += (s, e) => Console.WriteLine($"Progress {e.percentDone}");
        AddFiles(mime, files);
        mime.EncodeToString();
        // EncodeToString leaves the result in MessageHeaders and Message. Both are saved before
        // ResetData and restored afterwards, so that DecodeFromString parses exactly the encoded
        // text.
        string headers = mime.MessageHeaders, message = mime.Message;
        Console.Write(headers + "\r\n" + message);
        mime.ResetData();
        mime.MessageHeaders = headers;
        mime.Message = message;
        mime.DecodeFromString();
        PrintParts(mime);
    }

    /// <summary>Sets one base64 attachment part for each file; mime is MIMELib.MIME or AxMIME, which share these members.</summary>
    static void AddFiles(dynamic mime, string[] files)
    {
        // The part count is set first, so that the indexed setters below fill parts 0 to n-1. The
        // members are resolved at run time through dynamic, so a name that one of the two types
        // lacks fails only when it is called.
        mime.PartCount = files.Length;
        for (short i = 0; i < files.Length; i++)
        {
            mime.set_PartDecodedFile(i, files[i]);
            // The decoded file keeps the full path, while the file name and part name get only its
            // last segment; for example, /tmp/a.txt gives a.txt.
            mime.set_PartFilename(i, Path.GetFileName(files[i]));
            mime.set_PartName(i, Path.GetFileName(files[i]));
            mime.set_PartContentType(i, "application/octet-stream");
            mime.set_PartContentDisposition(i, "attachment");
            mime.set_PartEncoding(i, MIMELib.TPartEncoding.peBase64);
        }
    }

    static void PrintParts(dynamic mime)
    {
        Console.WriteLine($"{mime.ContentType} boundary {mime.Boundary}, {mime.PartCount} parts");
        // PartCount is read through dynamic again on each round of the loop.
        for (short i = 0; i < mime.PartCount; i++)
        {
            Console.WriteLine($"part {i}: {mime.get_PartName(i)} {mime.get_PartContentType(i)} {mime.get_PartEncoding(i)} {mime.get_PartSize(i)} bytes");
        }
    }

    /// <summary>A GET of PATH, or a POST of the variables to PATH, through DrabeLor.HttpXCom.</summary>
    static bool HttpRequest(string host, int port, string path, string[] variables)
    {
        DrabeLor.HttpXCom http = new HttpXComStub();
        http.StateChanged += (newState, oldState) => Console.WriteLine($"StateChanged {http.StateString(oldState)} -> {http.StateString(newState)}");
        http.Connected += () => Console.WriteLine("Connected");
        http.Disconnected += () => Console.WriteLine("Disconnected");
        http.Debug += message => Console.WriteLine($"Debug {message}");
        http.HeadersDone += (method, request, response) =>
        {
            Console.WriteLine($"HeadersDone {method}");
            // HeadersDone fires only once a response's headers have been read, and then carries
            // the stub's response object, whose Headers this cast reaches.
            foreach (HttpXHeaderStub header in ((HttpXResponseStub)response).Headers) Console.WriteLine($"  {header.Name}: {header.Value}");
        };
        http.Progress += (method, request, response, position, total) => Console.WriteLine($"Progress {position} of {total}");
        http.Done += (method, request, response, code, text) =>
        {
            Console.WriteLine($"Done {method} {code} {text}");
            // Done also fires when Connect or a request fails. After a failed Connect the response
            // is null, so the body is printed only when the response is an HttpXResponseStub.
            if (response is HttpXResponseStub r) Console.WriteLine(Encoding.UTF8.GetString(r.Body));
        };
        // When Connect returns false, neither Get nor Post runs, and the method returns false
        // after Disconnect.
        bool done = http.Connect(host, port);
        // With no NAME=VALUE arguments the path is fetched with GET; otherwise every variable goes
        // into one POST request.
        if (done && variables.Length == 0)
        {
            done = http.Get(path);
        }
        else if (done)
        {
            DrabeLor.HttpXRequest request = new HttpXRequestStub(path);
            foreach (string variable in variables)
            {
                // Splits at the first '=', so "a=b=c" gives name "a" and value "b=c", and "a="
                // gives an empty value.
                int equals = variable.IndexOf('=');
                request.PrepareVariableUpload(variable.Substring(0, equals), variable.Substring(equals + 1));
            }
            done = http.Post(request);
        }
        // Runs whether or not the request succeeded. The result is that of the last step that ran.
        http.Disconnect();
        return done;
    }

    /// <summary>Resolves each address's mail exchangers through MXLib.MX, asking the DNS server SERVER:PORT.</summary>
    static void MailExchangers(string server, string[] addresses)
    {
        int colon = server.LastIndexOf(':');
        // IPAddress.Parse accepts only a literal address, not a host name.
        MXLib.MX mx = new MXStub(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(server.Substring(0, colon)), int.Parse(server.Substring(colon + 1))));
        mx.Response += (ref short id, ref string domain, ref string mailServer, ref short precedence, ref int ttl, ref short status, ref string description) =>
            Console.WriteLine($"Response {id} {domain} {mailServer} precedence {precedence} ttl {ttl} status {status} {description}");
        mx.Error += (ref short code, ref string description) => Console.WriteLine($"Error {code} {description}");
        foreach (string address in addresses)
        {
            // Resolve is called once for each address. Its answers and failures arrive through the
            // Response and Error handlers above.
            mx.Resolve(address);
        }
    }
}
