// Runs one job of the libraries on this machine, through their stand-in components (stubs/).
using System;
using System.Linq;
using System.Threading;
using Stubs;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            return Usage();
        }
        string[] rest = args.Skip(1).ToArray();
        switch (args[0])
        {
            case "axtelnet" when rest.Length >= 2: AxTelnetSession(rest[0], int.Parse(rest[1]), rest.Skip(2).ToArray()); return 0;
            case "telnet" when rest.Length >= 2: TelnetSession(rest[0], int.Parse(rest[1]), rest.Skip(2).ToArray()); return 0;
            default: return Usage();
        }
    }

    static int Usage()
    {
        Console.Error.WriteLine("usage: Example.exe axtelnet|telnet HOST PORT LINE...");
        return 2;
    }

    /// <summary>Pumps DoEvents for a few seconds, or until the session ends.</summary>
    static void Pump(Action doEvents, Func<bool> connected)
    {
        for (int i = 0; i < 30 && connected(); i++)
        {
            doEvents();
            Thread.Sleep(100);
        }
    }

    static void AxTelnetSession(string host, int port, string[] lines)
    {
        var telnet = new AxTELNETLib.AxTelnet();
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
        telnet.RemotePort = port;
        telnet.Connect(host);
        Pump(telnet.DoEvents, () => telnet.Connected);
        foreach (string line in lines)
        {
            telnet.Send(line + "\r\n");
            Pump(telnet.DoEvents, () => telnet.Connected);
        }
        telnet.Disconnect();
    }

    static void TelnetSession(string host, int port, string[] lines)
    {
        TELNETLib.Telnet telnet = new TelnetStub();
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
        telnet.Connect(host);
        TELNETLib.ITelnet t = telnet;
        Pump(telnet.DoEvents, () => t.Connected);
        foreach (string line in lines)
        {
            telnet.Send(line + "\r\n");
            Pump(telnet.DoEvents, () => t.Connected);
        }
        telnet.Disconnect();
    }
}
