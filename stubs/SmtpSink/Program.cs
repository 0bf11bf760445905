// Stand-in for an SMTP server: netDumbster on 127.0.0.1 at the given port (default 2525). Each
// message received is printed (sender, recipients, subject, body, attachments) and, when a folder is given,
// stored there as an .eml file. Runs until Ctrl+C.
using System.Net;
using System.Text;
using MimeKit;
using netDumbster.smtp;

var port = args.Length > 0 ? int.Parse(args[0]) : 2525;
var folder = args.Length > 1 ? Directory.CreateDirectory(args[1]).FullName : null;
using var server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(port).Build();
var count = 0;
server.MessageReceived += (_, e) =>
{
    var message = e.Message;
    var number = Interlocked.Increment(ref count);
    var mime = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(message.Data)));
    Console.WriteLine($"--- message {number} from {mime.From} to {mime.To}");
    Console.WriteLine($"Subject: {mime.Subject}");
    Console.WriteLine(mime.TextBody ?? mime.HtmlBody);
    foreach (var attachment in mime.Attachments.OfType<MimePart>())
    {
        var content = new MemoryStream();
        attachment.Content.DecodeTo(content);
        Console.WriteLine($"Attachment {attachment.FileName} ({attachment.ContentType.MimeType}, {content.Length} bytes)");
    }
    if (folder != null)
    {
        File.WriteAllText(Path.Combine(folder, $"message-{number}.eml"), message.Data);
    }
};
Console.WriteLine($"SMTP stand-in listening on 127.0.0.1:{port}");
var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await stop.Task;
