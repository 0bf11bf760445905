/*
 * Declares sending one email from an address and display name to one recipient, as a plain or HTML
 * body, optionally with attachments, returning a bool.
 */
using System.Net.Mail;

namespace ZaldaNo.Common.Services.Mailing
{
    public interface IMailingService
    {
        bool SendMessage(string fromAddress, string fromDisplay, string toAddress, string subject, string body, bool isHtml);
        bool SendMessageWithAttachments(string fromAddress, string fromDisplay, string toAddress, string subject, string body, bool isHtml, params Attachment[] attachments);
    }
}
