// Stand-in for the telnet COM component (TELNETLib.TelnetClass), which can't be had on this
// machine: a telnet client over TCP, with the component's properties, methods and events.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TELNETLib;

namespace Stubs
{
    /// <summary>
    /// Acts as a telnet client over one IPv4 TCP socket, connecting either straight to RemoteHost
    /// and RemotePort or through Firewall.Open. Timeout, in seconds, bounds the connect and the
    /// firewall handshake; a failure fires Error and leaves the client unconnected, while success
    /// fires Connected and then ReadyToSend. Setting a data, option or sub-option property writes
    /// its bytes at once, or throws InvalidOperationException when there is no socket: data has
    /// each 255 doubled unless Transparent, and sub-options are wrapped in IAC SB … IAC SE. Bytes
    /// are read only when the caller runs DoEvents, which polls the socket and hands each read to
    /// Process. Process keeps an unfinished command in pending for the next read and fires DataIn
    /// for the data before each command event, so events arrive in stream order. A peer close or
    /// receive error fires Disconnected and clears the socket, so Connected reads false; text maps
    /// bytes to characters one to one through Latin-1.
    /// </summary>
    public class TelnetStub : ConnectionPointContainer, Telnet
    {
        const byte IAC = 255, SB = 250, SE = 240, WILL = 251, WONT = 252, DO = 253, DONT = 254;
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private Socket socket;
        private readonly MemoryStream pending = new MemoryStream();
        private bool keepAlive, linger;
        private short command, doOption, dontOption, willOption, wontOption;
        private byte[] dataToSend = new byte[0], doSubOption = new byte[0], urgentData = new byte[0], firewallData = new byte[0];

        public TelnetStub() : base(typeof(_ITelnetEvents), typeof(_ITelnetEvents_Event))
        {
        }

        private _ITelnetEvents_Event Provider => (_ITelnetEvents_Event)Events;

        public bool AcceptData { get; set; } = true;
        public int BytesSent { get; set; }
        public int CharsetMode { get; set; }
        public string OK { get; set; }
        public string FirewallHost { get; set; }
        public string FirewallPassword { get; set; }
        public int FirewallPort { get; set; }
        public TFirewallType FirewallType { get; set; }
        public string FirewallUser { get; set; }
        public string RemoteHost { get; set; }
        public int RemotePort { get; set; } = 23;
        public short Timeout { get; set; }
        public bool Transparent { get; set; }
        public object DataInTextB { get; set; }
        public object SubOptionSubOptionB { get; set; }

        public bool Connected
        {
            get => socket != null;
            set
            {
                if (value && socket == null) Connect(null);
                else if (!value && socket != null) Disconnect();
            }
        }

        public string LocalHost
        {
            get => socket == null ? Dns.GetHostName() : ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
            set { }
        }

        public int LocalPort
        {
            get => socket == null ? 0 : ((IPEndPoint)socket.LocalEndPoint).Port;
            set { }
        }

        public int SocketHandle
        {
            get => socket == null ? -1 : socket.Handle.ToInt32();
            set { }
        }

        public bool KeepAlive
        {
            get => keepAlive;
            set { keepAlive = value; ApplyOptions(); }
        }

        public bool Linger
        {
            get => linger;
            set { linger = value; ApplyOptions(); }
        }

        public string WinsockInfo { get => "System.Net.Sockets on " + Environment.OSVersion; set { } }
        public bool WinsockLoaded { get => true; set { } }
        public int WinsockMaxDatagramSize { get => 65507; set { } }
        public int WinsockMaxSockets { get => 65535; set { } }
        public string WinsockPath { get => typeof(Socket).Assembly.Location; set { } }
        public string WinsockStatus { get => "Running"; set { } }

        public string DataToSend { get => Latin1.GetString(dataToSend); set => DataToSendB = value; }
        public object DataToSendB { get => dataToSend; set => Write(dataToSend = Bytes(value), true); }
        public string DoSubOption { get => Latin1.GetString(doSubOption); set => DoSubOptionB = value; }
        public object DoSubOptionB
        {
            get => doSubOption;
            set
            {
                doSubOption = Bytes(value);
                Write(new[] { IAC, SB }.Concat(Escape(doSubOption)).Concat(new[] { IAC, SE }).ToArray(), false);
            }
        }
        public string UrgentData { get => Latin1.GetString(urgentData); set => UrgentDataB = value; }
        public object UrgentDataB
        {
            get => urgentData;
            set { urgentData = Bytes(value); Live().Send(urgentData, SocketFlags.OutOfBand); }
        }
        public string FirewallData { get => Latin1.GetString(firewallData); set => firewallData = Bytes(value); }
        public object FirewallDataB { get => firewallData; set => firewallData = Bytes(value); }

        public short Command { get => command; set { command = value; Write(new[] { IAC, (byte)value }, false); } }
        public short DoOption { get => doOption; set { doOption = value; Write(new[] { IAC, DO, (byte)value }, false); } }
        public short DontOption { get => dontOption; set { dontOption = value; Write(new[] { IAC, DONT, (byte)value }, false); } }
        public short WillOption { get => willOption; set { willOption = value; Write(new[] { IAC, WILL, (byte)value }, false); } }
        public short WontOption { get => wontOption; set { wontOption = value; Write(new[] { IAC, WONT, (byte)value }, false); } }

        public void AboutBox()
        {
        }

        public void OnStartPage(object piUnk)
        {
        }

        public void OnEndPage()
        {
        }

        public void Connect(string Host)
        {
            if (!string.IsNullOrEmpty(Host)) RemoteHost = Host;
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                bool direct = FirewallType == TFirewallType.fwNone;
                var connecting = s.BeginConnect(direct ? RemoteHost : FirewallHost, direct ? RemotePort : FirewallPort, null, null);
                if (Timeout > 0 && !connecting.AsyncWaitHandle.WaitOne(Timeout * 1000))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
                s.EndConnect(connecting);
                s.ReceiveTimeout = s.SendTimeout = Timeout * 1000;
                if (!direct) Firewall.Open(s, FirewallType, RemoteHost, RemotePort, FirewallUser, FirewallPassword);
                s.ReceiveTimeout = s.SendTimeout = 0;
            }
            catch (Exception e)
            {
                s.Close();
                short code = (short)(e is SocketException se ? (int)se.SocketErrorCode : -1);
                string text = e.Message;
                FireError(code, text);
                return;
            }
            socket = s;
            pending.SetLength(0);
            ApplyOptions();
            short status = 0;
            string description = "Connected to " + s.RemoteEndPoint;
            foreach (var sink in Sinks<_ITelnetEvents>()) sink.Connected(ref status, ref description);
            foreach (var sink in Sinks<_ITelnetEvents>()) sink.ReadyToSend();
        }

        public void Disconnect()
        {
            if (socket == null) return;
            Close(0, "Disconnected");
        }

        public void Send(string Text) => DataToSend = Text;

        public void DoEvents()
        {
            if (socket == null || !AcceptData) return;
            var buffer = new byte[4096];
            while (socket != null && socket.Poll(0, SelectMode.SelectRead))
            {
                int n;
                try
                {
                    n = socket.Receive(buffer);
                }
                catch (SocketException e)
                {
                    Close((short)e.SocketErrorCode, e.Message);
                    return;
                }
                if (n == 0)
                {
                    Process(new byte[0], 0);
                    Close(0, "Connection closed by peer");
                    return;
                }
                Process(buffer, n);
            }
        }

        /// <summary>Splits what has arrived into data and telnet commands and fires their events.</summary>
        private void Process(byte[] buffer, int count)
        {
            pending.Write(buffer, 0, count);
            byte[] input = pending.ToArray();
            var data = new MemoryStream();
            int i = 0;
            while (i < input.Length)
            {
                byte b = input[i];
                if (Transparent || b != IAC)
                {
                    data.WriteByte(b);
                    i++;
                    continue;
                }
                if (i + 1 >= input.Length) break;
                byte code = input[i + 1];
                if (code == IAC)
                {
                    data.WriteByte(IAC);
                    i += 2;
                    continue;
                }
                if (code >= WILL)
                {
                    if (i + 2 >= input.Length) break;
                    FireData(data);
                    short option = input[i + 2];
                    foreach (var sink in Sinks<_ITelnetEvents>())
                    {
                        if (code == DO) sink.Do(ref option);
                        else if (code == DONT) sink.Dont(ref option);
                        else if (code == WILL) sink.Will(ref option);
                        else sink.Wont(ref option);
                    }
                    i += 3;
                }
                else if (code == SB)
                {
                    int end = FindSubOptionEnd(input, i + 2);
                    if (end < 0) break;
                    FireData(data);
                    var option = new MemoryStream();
                    for (int j = i + 2; j < end; j++)
                    {
                        option.WriteByte(input[j]);
                        if (input[j] == IAC) j++;
                    }
                    SubOptionSubOptionB = option.ToArray();
                    string text = Latin1.GetString(option.ToArray());
                    foreach (var sink in Sinks<_ITelnetEvents>()) sink.SubOption(ref text);
                    i = end + 2;
                }
                else
                {
                    FireData(data);
                    short c = code;
                    foreach (var sink in Sinks<_ITelnetEvents>()) sink.Command(ref c);
                    i += 2;
                }
            }
            FireData(data);
            pending.SetLength(0);
            pending.Write(input, i, input.Length - i);
        }

        /// <returns>the index of the IAC of IAC SE, or -1 while it hasn't arrived</returns>
        private static int FindSubOptionEnd(byte[] input, int from)
        {
            for (int j = from; j + 1 < input.Length; j++)
            {
                if (input[j] != IAC) continue;
                if (input[j + 1] == SE) return j;
                j++;
            }
            return -1;
        }

        private void FireData(MemoryStream data)
        {
            if (data.Length == 0) return;
            DataInTextB = data.ToArray();
            string text = Latin1.GetString(data.ToArray());
            data.SetLength(0);
            foreach (var sink in Sinks<_ITelnetEvents>()) sink.DataIn(ref text);
        }

        private void FireError(short code, string text)
        {
            foreach (var sink in Sinks<_ITelnetEvents>()) sink.Error(ref code, ref text);
        }

        private void Close(short status, string description)
        {
            socket.Close();
            socket = null;
            foreach (var sink in Sinks<_ITelnetEvents>()) sink.Disconnected(ref status, ref description);
        }

        private Socket Live()
        {
            if (socket == null) throw new InvalidOperationException("Not connected");
            return socket;
        }

        /// <param name="data">true: the bytes are data, with 255 doubled unless Transparent</param>
        private void Write(byte[] bytes, bool data)
        {
            if (data && !Transparent) bytes = Escape(bytes);
            int sent = Live().Send(bytes);
            if (data) BytesSent = sent;
        }

        private static byte[] Escape(byte[] bytes)
        {
            var escaped = new MemoryStream();
            foreach (byte b in bytes)
            {
                escaped.WriteByte(b);
                if (b == IAC) escaped.WriteByte(IAC);
            }
            return escaped.ToArray();
        }

        private static byte[] Bytes(object value) => value is byte[] b ? b : Latin1.GetBytes(Convert.ToString(value) ?? "");

        private void ApplyOptions()
        {
            if (socket == null) return;
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, keepAlive);
            socket.LingerState = new LingerOption(linger, 0);
        }

        event _ITelnetEvents_CommandEventHandler _ITelnetEvents_Event.Command { add => Provider.Command += value; remove => Provider.Command -= value; }
        event _ITelnetEvents_ConnectedEventHandler _ITelnetEvents_Event.Connected { add => Provider.Connected += value; remove => Provider.Connected -= value; }
        event _ITelnetEvents_DataInEventHandler _ITelnetEvents_Event.DataIn { add => Provider.DataIn += value; remove => Provider.DataIn -= value; }
        event _ITelnetEvents_DisconnectedEventHandler _ITelnetEvents_Event.Disconnected { add => Provider.Disconnected += value; remove => Provider.Disconnected -= value; }
        event _ITelnetEvents_DoEventHandler _ITelnetEvents_Event.Do { add => Provider.Do += value; remove => Provider.Do -= value; }
        event _ITelnetEvents_DontEventHandler _ITelnetEvents_Event.Dont { add => Provider.Dont += value; remove => Provider.Dont -= value; }
        event _ITelnetEvents_ErrorEventHandler _ITelnetEvents_Event.Error { add => Provider.Error += value; remove => Provider.Error -= value; }
        event _ITelnetEvents_ReadyToSendEventHandler _ITelnetEvents_Event.ReadyToSend { add => Provider.ReadyToSend += value; remove => Provider.ReadyToSend -= value; }
        event _ITelnetEvents_SubOptionEventHandler _ITelnetEvents_Event.SubOption { add => Provider.SubOption += value; remove => Provider.SubOption -= value; }
        event _ITelnetEvents_WillEventHandler _ITelnetEvents_Event.Will { add => Provider.Will += value; remove => Provider.Will -= value; }
        event _ITelnetEvents_WontEventHandler _ITelnetEvents_Event.Wont { add => Provider.Wont += value; remove => Provider.Wont -= value; }
    }
}
