// Part of the telnet stand-in (TelnetStub): opens the way to the remote host through a firewall,
// with an HTTP CONNECT tunnel, SOCKS4 or SOCKS5, on a socket already connected to the firewall.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TELNETLib;

namespace Stubs
{
    internal static class Firewall
    {
        internal static void Open(Socket s, TFirewallType type, string host, int port, string user, string password)
        {
            if (type == TFirewallType.fwTunnel) Tunnel(s, host, port, user, password);
            else if (type == TFirewallType.fwSOCKS4) Socks4(s, host, port, user);
            else Socks5(s, host, port, user, password);
        }

        private static void Tunnel(Socket s, string host, int port, string user, string password)
        {
            string request = "CONNECT " + host + ":" + port + " HTTP/1.0\r\nHost: " + host + ":" + port + "\r\n";
            if (!string.IsNullOrEmpty(user))
            {
                request += "Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)) + "\r\n";
            }
            s.Send(Encoding.ASCII.GetBytes(request + "\r\n"));
            var response = new StringBuilder();
            while (!response.ToString().EndsWith("\r\n\r\n"))
            {
                response.Append((char)Read(s, 1)[0]);
            }
            string status = response.ToString().Split('\r')[0];
            string[] words = status.Split(' ');
            if (words.Length < 2 || words[1] != "200") throw new IOException("Firewall refused: " + status);
        }

        private static void Socks4(Socket s, string host, int port, string user)
        {
            IPAddress address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            var request = new MemoryStream();
            request.Write(new byte[] { 4, 1, (byte)(port >> 8), (byte)port }, 0, 4);
            request.Write(address.GetAddressBytes(), 0, 4);
            byte[] id = Encoding.ASCII.GetBytes(user ?? "");
            request.Write(id, 0, id.Length);
            request.WriteByte(0);
            s.Send(request.ToArray());
            byte[] reply = Read(s, 8);
            if (reply[1] != 90) throw new IOException("SOCKS4 firewall refused: " + reply[1]);
        }

        private static void Socks5(Socket s, string host, int port, string user, string password)
        {
            bool login = !string.IsNullOrEmpty(user);
            s.Send(login ? new byte[] { 5, 2, 0, 2 } : new byte[] { 5, 1, 0 });
            byte[] method = Read(s, 2);
            if (method[1] == 2 && login)
            {
                byte[] u = Encoding.UTF8.GetBytes(user), p = Encoding.UTF8.GetBytes(password ?? "");
                s.Send(new byte[] { 1, (byte)u.Length }.Concat(u).Concat(new[] { (byte)p.Length }).Concat(p).ToArray());
                if (Read(s, 2)[1] != 0) throw new IOException("SOCKS5 firewall refused the login");
            }
            else if (method[1] != 0)
            {
                throw new IOException("SOCKS5 firewall offers no method to use");
            }
            byte[] name = Encoding.ASCII.GetBytes(host);
            s.Send(new byte[] { 5, 1, 0, 3, (byte)name.Length }.Concat(name).Concat(new[] { (byte)(port >> 8), (byte)port }).ToArray());
            byte[] reply = Read(s, 4);
            if (reply[1] != 0) throw new IOException("SOCKS5 firewall refused: " + reply[1]);
            int length = reply[3] == 1 ? 4 : reply[3] == 4 ? 16 : Read(s, 1)[0];
            Read(s, length + 2);
        }

        private static byte[] Read(Socket s, int count)
        {
            var buffer = new byte[count];
            for (int done = 0; done < count;)
            {
                int n = s.Receive(buffer, done, count - done, SocketFlags.None);
                if (n == 0) throw new IOException("The firewall closed the connection");
                done += n;
            }
            return buffer;
        }
    }
}
