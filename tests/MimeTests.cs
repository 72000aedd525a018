/*
 * Tests the MIME component. A two-part message is built, encoded, cleared and decoded again, and
 * each part's properties are compared with the originals. A hand-written multipart message is
 * decoded through AxMIME by setting Action. The multicaster must return a handler's change to its
 * ref argument.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using AxMIMELib;
using MIMELib;
using Stubs;
using Xunit;

public class MimeTests
{
    [Fact]
    public void TwoPartsEncodeAndDecodeBackThroughTheInterface()
    {
        string file = Path.GetTempFileName();
        // The bytes include zero, high values and CR LF, so the base64 part must carry binary
        // content unchanged.
        var bytes = new byte[] { 0, 1, 2, 255, 254, 13, 10, 65 };
        File.WriteAllBytes(file, bytes);
        MIME mime = new MimeStub();
        var progress = new List<short>();
        MIMELib._IMIMEEvents_ProgressEventHandler handler = (ref short percentDone) => progress.Add(percentDone);
        // Removing a handler that was never added must not throw, and the later add must still
        // deliver events.
        mime.Progress -= handler;
        mime.Progress += handler;
        // PartCount is set first so that indexes 0 and 1 exist for the per-part setters.
        mime.PartCount = 2;
        mime.set_PartContentType(0, "text/plain");
        mime.set_PartContentTypeAttr(0, "charset=utf-8");
        // Non-ASCII text with quoted-printable encoding and a charset attribute; the trailing CR
        // LF is part of the content and must survive.
        mime.set_PartDecodedString(0, "Grüße\r\n");
        mime.set_PartEncoding(0, TPartEncoding.peQuotedPrintable);
        mime.set_PartDecodedFile(1, file);
        mime.set_PartContentType(1, "application/octet-stream");
        mime.set_PartFilename(1, "data.bin");
        mime.set_PartEncoding(1, TPartEncoding.peBase64);
        mime.EncodeToString();
        Assert.Equal(100, progress[progress.Count - 1]);
        // Saved before ResetData, which empties the parts, as the next assertion checks.
        string headers = mime.MessageHeaders, message = mime.Message, boundary = mime.Boundary;
        mime.ResetData();
        Assert.Equal(0, mime.PartCount);
        progress.Clear();
        mime.MessageHeaders = headers;
        mime.Message = message;
        // Decoding reads the boundary back from the headers; the next assertions require it to
        // match the one used when encoding.
        mime.DecodeFromString();
        Assert.Equal(100, progress[progress.Count - 1]);
        Assert.Equal(boundary, mime.Boundary);
        Assert.Equal(2, mime.PartCount);
        Assert.Equal("Grüße\r\n", mime.get_PartDecodedString(0));
        Assert.Equal("charset=utf-8", mime.get_PartContentTypeAttr(0));
        Assert.Equal(TPartEncoding.peQuotedPrintable, mime.get_PartEncoding(0));
        Assert.Equal(bytes, (byte[])mime.get_PartDecodedStringB(1));
        Assert.Equal("data.bin", mime.get_PartFilename(1));
        Assert.Equal(TPartEncoding.peBase64, mime.get_PartEncoding(1));
        // The size is the decoded byte count, 8 here.
        Assert.Equal(bytes.Length, mime.get_PartSize(1));
    }

    [Fact]
    public void AMessageDecodesThroughTheControlWhenActionNamesIt()
    {
        var mime = new AxMIME();
        ActiveXSite.Attach(mime, new MimeStub(), new AxMIMEEventMulticaster(mime), typeof(_IMIMEEvents));
        short last = 0;
        mime.Progress += (s, e) => last = e.percentDone;
        mime.Message = "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"XX\"\r\n\r\n"
            + "--XX\r\nContent-Type: text/plain; charset=us-ascii\r\n\r\nhello there\r\n"
            + "--XX\r\nContent-Type: image/png\r\nContent-Disposition: attachment; filename=\"a.png\"\r\n"
            + "Content-Transfer-Encoding: base64\r\n\r\naGk=\r\n--XX--\r\n";
        // Setting Action runs the decode before returning, after which Action reads back as
        // mimeIdle.
        mime.Action = TAction.mimeDecodeFromString;
        Assert.Equal(TAction.mimeIdle, mime.Action);
        Assert.Equal(100, last);
        Assert.Equal("XX", mime.Boundary);
        Assert.Equal(2, mime.PartCount);
        Assert.Equal("text/plain", mime.get_PartContentType(0));
        // The CR LF before "--XX" belongs to the delimiter, so the decoded text has no trailing
        // line break.
        Assert.Equal("hello there", mime.get_PartDecodedString(0));
        Assert.Equal("image/png", mime.get_PartContentType(1));
        Assert.Equal("a.png", mime.get_PartFilename(1));
        // The base64 body "aGk=" must come back as the bytes of "hi".
        Assert.Equal("hi", Encoding.ASCII.GetString((byte[])mime.get_PartDecodedStringB(1)));
    }

    [Fact]
    public void AProgressHandlersChangeGoesBackToTheCaller()
    {
        var mime = new AxMIME();
        mime.Progress += (s, e) => e.percentDone = 7;
        short percentDone = 50;
        // Called directly with no component attached.
        new AxMIMEEventMulticaster(mime).Progress(ref percentDone);
        Assert.Equal(7, percentDone);
    }
}
