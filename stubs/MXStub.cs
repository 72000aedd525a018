// Stand-in for the MX COM component (MXLib.MXClass), which can't be had on this machine: it asks a
// real DNS server for a domain's mail exchangers, through the NuGet package DnsClient.
using System;
using System.Linq;
using System.Net;
using DnsClient;
using DnsClient.Protocol;
using MXLib;

namespace Stubs
{
    public class MXStub : ConnectionPointContainer, MX
    {
        /// <summary>Error codes of the stand-in's own; a DNS server's error gives its response code.</summary>
        public const short NoAddress = -1, NoMailExchanger = -2, Unreachable = -3;

        private readonly LookupClient client;
        private short requests;

        /// <summary>Asks the system's resolver.</summary>
        public MXStub() : this(null)
        {
        }

        /// <param name="server">the DNS server to ask; the system's resolver when null</param>
        public MXStub(IPEndPoint server) : base(typeof(_IMXEvents), typeof(_IMXEvents_Event))
        {
            var options = server == null ? new LookupClientOptions() : new LookupClientOptions(server);
            options.UseCache = false;
            options.Timeout = TimeSpan.FromSeconds(3);
            options.Retries = 1;
            client = new LookupClient(options);
        }

        private _IMXEvents_Event Provider => (_IMXEvents_Event)Events;

        public void AboutBox()
        {
        }

        public void OnStartPage(object piUnk)
        {
        }

        public void OnEndPage()
        {
        }

        /// <summary>Events fire before Resolve returns, so there is nothing left to do here.</summary>
        public void DoEvents()
        {
        }

        public void Resolve(string EmailAddress)
        {
            short requestId = ++requests;
            if (string.IsNullOrWhiteSpace(EmailAddress))
            {
                Error(NoAddress, "No address to resolve");
                return;
            }
            string domain = EmailAddress.Substring(EmailAddress.LastIndexOf('@') + 1).Trim();
            IDnsQueryResponse response;
            try
            {
                response = client.Query(domain, QueryType.MX);
            }
            catch (DnsResponseException e)
            {
                Error(Unreachable, e.Message);
                return;
            }
            if (response.HasError)
            {
                Error((short)response.Header.ResponseCode, response.ErrorMessage);
                return;
            }
            var records = response.Answers.MxRecords().OrderBy(r => r.Preference).ToList();
            if (records.Count == 0)
            {
                Error(NoMailExchanger, "No MX record for " + domain);
                return;
            }
            foreach (MxRecord record in records)
            {
                foreach (var sink in Sinks<_IMXEvents>())
                {
                    string name = domain, server = record.Exchange.Value.TrimEnd('.'), description = record.ToString();
                    short precedence = (short)record.Preference, status = 0, id = requestId;
                    int ttl = record.InitialTimeToLive;
                    sink.Response(ref id, ref name, ref server, ref precedence, ref ttl, ref status, ref description);
                }
            }
        }

        private void Error(short code, string text)
        {
            foreach (var sink in Sinks<_IMXEvents>()) sink.Error(ref code, ref text);
        }

        event _IMXEvents_ResponseEventHandler _IMXEvents_Event.Response { add => Provider.Response += value; remove => Provider.Response -= value; }
        event _IMXEvents_ErrorEventHandler _IMXEvents_Event.Error { add => Provider.Error += value; remove => Provider.Error -= value; }
    }
}
