// Stand-in for the MIME COM component (MIMELib.MIMEClass), which can't be had on this machine:
// the component's parts and message properties, with the encoding and decoding done by MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;
using MIMELib;

namespace Stubs
{
    public class MimeStub : ConnectionPointContainer, MIME
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly ContentEncoding[] Encodings =
            { ContentEncoding.SevenBit, ContentEncoding.QuotedPrintable, ContentEncoding.Base64, ContentEncoding.EightBit, ContentEncoding.Binary };
        static readonly string[] PartHeaderNames = { "Content-Type", "Content-Disposition", "Content-Transfer-Encoding", "Content-Id" };

        private sealed class Part
        {
            public string ContentDisposition = "", ContentDispositionAttr = "", ContentId = "", ContentType = "", ContentTypeAttr = "",
                DecodedFile = "", Filename = "", Headers = "", Name = "";
            public byte[] Data = new byte[0];
            public TPartEncoding Encoding;
            public int Size;
        }

        private readonly List<Part> parts = new List<Part>();

        public MimeStub() : base(typeof(_IMIMEEvents), typeof(_IMIMEEvents_Event))
        {
        }

        public TAction Action
        {
            get => TAction.mimeIdle;
            set
            {
                switch (value)
                {
                    case TAction.mimeDecodeFromFile: DecodeFromFile(); break;
                    case TAction.mimeDecodeFromString: DecodeFromString(); break;
                    case TAction.mimeEncodeToFile: EncodeToFile(); break;
                    case TAction.mimeEncodeToString: EncodeToString(); break;
                    case TAction.mimeResetData: ResetData(); break;
                }
            }
        }

        public string Boundary { get; set; } = "";
        public string ContentType { get; set; } = "";
        public string ContentTypeAttr { get; set; } = "";
        public string Message { get; set; } = "";
        public string MessageHeaders { get; set; } = "";
        public string OK { get; set; } = "";
        public int CharsetMode { get; set; }

        public object MessageB
        {
            get => Latin1.GetBytes(Message ?? "");
            set => Message = Latin1.GetString(Bytes(value));
        }

        public int PartCount
        {
            get => parts.Count;
            set
            {
                while (parts.Count < value) parts.Add(new Part());
                if (parts.Count > value) parts.RemoveRange(Math.Max(value, 0), parts.Count - Math.Max(value, 0));
            }
        }

        public string get_PartContentDisposition(short PartIdx) => parts[PartIdx].ContentDisposition;
        public void set_PartContentDisposition(short PartIdx, string pVal) => parts[PartIdx].ContentDisposition = pVal;
        public string get_PartContentDispositionAttr(short PartIdx) => parts[PartIdx].ContentDispositionAttr;
        public void set_PartContentDispositionAttr(short PartIdx, string pVal) => parts[PartIdx].ContentDispositionAttr = pVal;
        public string get_PartContentId(short PartIdx) => parts[PartIdx].ContentId;
        public void set_PartContentId(short PartIdx, string pVal) => parts[PartIdx].ContentId = pVal;
        public string get_PartContentType(short PartIdx) => parts[PartIdx].ContentType;
        public void set_PartContentType(short PartIdx, string pVal) => parts[PartIdx].ContentType = pVal;
        public string get_PartContentTypeAttr(short PartIdx) => parts[PartIdx].ContentTypeAttr;
        public void set_PartContentTypeAttr(short PartIdx, string pVal) => parts[PartIdx].ContentTypeAttr = pVal;
        public string get_PartDecodedFile(short PartIdx) => parts[PartIdx].DecodedFile;
        public void set_PartDecodedFile(short PartIdx, string pVal) => parts[PartIdx].DecodedFile = pVal;
        public string get_PartDecodedString(short PartIdx) => Charset(parts[PartIdx]).GetString(parts[PartIdx].Data);
        public void set_PartDecodedString(short PartIdx, string pVal) => parts[PartIdx].Data = Charset(parts[PartIdx]).GetBytes(pVal ?? "");
        public object get_PartDecodedStringB(short PartIdx) => parts[PartIdx].Data;
        public void set_PartDecodedStringB(short PartIdx, object pVal) => parts[PartIdx].Data = Bytes(pVal);
        public TPartEncoding get_PartEncoding(short PartIdx) => parts[PartIdx].Encoding;
        public void set_PartEncoding(short PartIdx, TPartEncoding pVal) => parts[PartIdx].Encoding = pVal;
        public string get_PartFilename(short PartIdx) => parts[PartIdx].Filename;
        public void set_PartFilename(short PartIdx, string pVal) => parts[PartIdx].Filename = pVal;
        public string get_PartHeaders(short PartIdx) => parts[PartIdx].Headers;
        public void set_PartHeaders(short PartIdx, string pVal) => parts[PartIdx].Headers = pVal;
        public string get_PartName(short PartIdx) => parts[PartIdx].Name;
        public void set_PartName(short PartIdx, string pVal) => parts[PartIdx].Name = pVal;
        public int get_PartSize(short PartIdx) => parts[PartIdx].Size;
        public void set_PartSize(short PartIdx, int pVal) => parts[PartIdx].Size = pVal;

        public void AboutBox()
        {
        }

        public void OnStartPage(object piUnk)
        {
        }

        public void OnEndPage()
        {
        }

        public void ResetData()
        {
            parts.Clear();
            Boundary = ContentType = ContentTypeAttr = Message = MessageHeaders = "";
        }

        public void EncodeToString()
        {
            Message = Encode().Substring(MessageHeaders.Length + 2);
        }

        public void EncodeToFile()
        {
            File.WriteAllBytes(Message, Latin1.GetBytes(Encode()));
        }

        public void DecodeFromString()
        {
            string message = Message ?? "";
            if (!string.IsNullOrEmpty(MessageHeaders) && !Regex.IsMatch(message, @"^[!-9;-~]+:"))
            {
                message = MessageHeaders.TrimEnd('\r', '\n') + "\r\n\r\n" + message;
            }
            Decode(new MemoryStream(Latin1.GetBytes(message)));
        }

        public void DecodeFromFile()
        {
            using (var file = File.OpenRead(Message))
            {
                MessageHeaders = Decode(file);
            }
        }

        /// <summary>Sets MessageHeaders to the message's own headers.</summary>
        /// <returns>the whole message, headers and body</returns>
        private string Encode()
        {
            var multipart = new Multipart(Subtype(ContentType));
            foreach (var parameter in Parameters(ContentTypeAttr)) multipart.ContentType.Parameters.Add(parameter.Name, parameter.Value);
            if (!string.IsNullOrEmpty(Boundary)) multipart.Boundary = Boundary;
            multipart.Headers.Insert(0, new Header("MIME-Version", "1.0"));
            for (int i = 0; i < parts.Count; i++)
            {
                multipart.Add(Entity(parts[i]));
                Progress((i + 1) * 100 / parts.Count);
            }
            if (parts.Count == 0) Progress(100);
            Boundary = multipart.Boundary;
            var options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            var output = new MemoryStream();
            multipart.WriteTo(options, output);
            string message = Latin1.GetString(output.ToArray());
            MessageHeaders = message.Substring(0, message.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 2);
            return message;
        }

        private static string Subtype(string contentType)
        {
            string type = string.IsNullOrEmpty(contentType) ? "multipart/mixed" : contentType;
            return type.Substring(type.IndexOf('/') + 1);
        }

        private static MimePart Entity(Part part)
        {
            byte[] data = string.IsNullOrEmpty(part.DecodedFile) ? part.Data : File.ReadAllBytes(part.DecodedFile);
            part.Size = data.Length;
            string type = !string.IsNullOrEmpty(part.ContentType) ? part.ContentType
                : string.IsNullOrEmpty(part.DecodedFile) ? "text/plain" : "application/octet-stream";
            var entity = new MimePart(MimeKit.ContentType.Parse(type));
            foreach (var parameter in Parameters(part.ContentTypeAttr)) entity.ContentType.Parameters.Add(parameter.Name, parameter.Value);
            if (!string.IsNullOrEmpty(part.Name)) entity.ContentType.Name = part.Name;
            if (!string.IsNullOrEmpty(part.ContentDisposition) || !string.IsNullOrEmpty(part.ContentDispositionAttr))
            {
                var disposition = new MimeKit.ContentDisposition(string.IsNullOrEmpty(part.ContentDisposition) ? "attachment" : part.ContentDisposition);
                foreach (var parameter in Parameters(part.ContentDispositionAttr)) disposition.Parameters.Add(parameter.Name, parameter.Value);
                entity.ContentDisposition = disposition;
            }
            if (!string.IsNullOrEmpty(part.Filename)) entity.FileName = part.Filename;
            if (!string.IsNullOrEmpty(part.ContentId)) entity.ContentId = part.ContentId;
            foreach (string line in (part.Headers ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                entity.Headers.Add(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
            }
            entity.Content = new MimeContent(new MemoryStream(data));
            entity.ContentTransferEncoding = Encodings[(int)part.Encoding];
            return entity;
        }

        /// <returns>the message's own headers</returns>
        private string Decode(Stream input)
        {
            var entity = MimeEntity.Load(input);
            ContentType = entity.ContentType.MimeType;
            ContentTypeAttr = Format(entity.ContentType.Parameters.Where(p => !p.Name.Equals("boundary", StringComparison.OrdinalIgnoreCase)));
            Boundary = (entity as Multipart)?.Boundary ?? "";
            var leaves = new List<MimeEntity>();
            Flatten(entity, leaves);
            parts.Clear();
            for (int i = 0; i < leaves.Count; i++)
            {
                parts.Add(ToPart(leaves[i]));
                Progress((i + 1) * 100 / leaves.Count);
            }
            if (leaves.Count == 0) Progress(100);
            return string.Concat(entity.Headers.Select(h => h.Field + ": " + h.Value.Trim() + "\r\n"));
        }

        private static void Flatten(MimeEntity entity, List<MimeEntity> leaves)
        {
            if (entity is Multipart multipart) foreach (var child in multipart) Flatten(child, leaves);
            else leaves.Add(entity);
        }

        private static Part ToPart(MimeEntity entity)
        {
            var data = new MemoryStream();
            if (entity is MimePart mimePart) mimePart.Content?.DecodeTo(data);
            else if (entity is MessagePart message) message.Message.WriteTo(data);
            var part = new Part
            {
                ContentType = entity.ContentType.MimeType,
                ContentTypeAttr = Format(entity.ContentType.Parameters.Where(p => !p.Name.Equals("name", StringComparison.OrdinalIgnoreCase))),
                Name = entity.ContentType.Name ?? "",
                ContentDisposition = entity.ContentDisposition?.Disposition ?? "",
                ContentDispositionAttr = entity.ContentDisposition == null ? ""
                    : Format(entity.ContentDisposition.Parameters.Where(p => !p.Name.Equals("filename", StringComparison.OrdinalIgnoreCase))),
                Filename = entity.ContentDisposition?.FileName ?? "",
                ContentId = entity.ContentId ?? "",
                Headers = string.Concat(entity.Headers.Where(h => !PartHeaderNames.Contains(h.Field, StringComparer.OrdinalIgnoreCase))
                    .Select(h => h.Field + ": " + h.Value.Trim() + "\r\n")),
                Data = data.ToArray(),
            };
            part.Size = part.Data.Length;
            var encoding = (entity as MimePart)?.ContentTransferEncoding ?? ContentEncoding.Default;
            int index = Array.IndexOf(Encodings, encoding);
            part.Encoding = index < 0 ? TPartEncoding.pe7Bit : (TPartEncoding)index;
            return part;
        }

        private static IEnumerable<Parameter> Parameters(string attr)
        {
            if (string.IsNullOrWhiteSpace(attr) || !MimeKit.ContentType.TryParse("x/y; " + attr, out var parsed)) return new Parameter[0];
            return parsed.Parameters;
        }

        private static string Format(IEnumerable<Parameter> parameters) =>
            string.Join("; ", parameters.Select(p => p.Name + "=" + (Regex.IsMatch(p.Value, @"^[^\s()<>@,;:\\""/\[\]?=]+$") ? p.Value : "\"" + p.Value.Replace("\"", "\\\"") + "\"")));

        /// <summary>The part's charset (from PartContentTypeAttr), UTF-8 when it names none.</summary>
        private static Encoding Charset(Part part)
        {
            string charset = Parameters(part.ContentTypeAttr).FirstOrDefault(p => p.Name.Equals("charset", StringComparison.OrdinalIgnoreCase))?.Value;
            try
            {
                return charset == null ? Encoding.UTF8 : Encoding.GetEncoding(charset);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }

        private static byte[] Bytes(object value) => value is byte[] b ? b : Latin1.GetBytes(Convert.ToString(value) ?? "");

        private void Progress(int percent)
        {
            short percentDone = (short)percent;
            foreach (var sink in Sinks<_IMIMEEvents>()) sink.Progress(ref percentDone);
        }

        event _IMIMEEvents_ProgressEventHandler _IMIMEEvents_Event.Progress
        {
            add => ((_IMIMEEvents_Event)Events).Progress += value;
            remove => ((_IMIMEEvents_Event)Events).Progress -= value;
        }
    }
}
