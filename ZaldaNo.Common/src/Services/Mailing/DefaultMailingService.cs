/*
 * Sends mail through SmtpClient, whose host comes from the application's mail configuration
 * because no arguments are given. Both methods return true once the message is sent and false
 * after logging a send failure, but they differ in how much of the work sits inside the try.
 */
using Common.Logging;
using System;
using System.Globalization;
using System.Net.Mail;
using SysMailMessage = System.Net.Mail.MailMessage;

namespace ZaldaNo.Common.Services.Mailing
{
    public class DefaultMailingService : IMailingService
    {
        private static readonly ILog Log = LogManager.GetLogger<DefaultMailingService>();

        public bool SendMessage(string fromAddress, string fromDisplay, string toAddress, string subject, string body, bool isHtml = true)
        {
            try
            {
                var mailMessage = new SysMailMessage()
                {
                    From = new MailAddress(fromAddress, fromDisplay),
                    Subject = subject,
                    Body = body,
                    IsBodyHtml = isHtml
                };

                // To.Add with a string accepts a comma-separated list of recipients; a malformed
                // address throws here and, being inside the try, becomes a logged false.
                mailMessage.To.Add(toAddress);

                var smtpClient = new SmtpClient();
                smtpClient.Send(mailMessage);
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to send email with the following stack trace: {0}", e, e.StackTrace);
                return false;
            }

            return true;
        }

        public bool SendMessageWithAttachments(string fromAddress, string fromDisplay, string toAddress, string subject, string body, bool isHtml, params Attachment[] attachments)
        {
            // These steps run before the try, so a malformed from or to address, or a null
            // attachments array, throws to the caller instead of returning false. Here toAddress
            // must be a single address.
            var fromEmail = new MailAddress(fromAddress, fromDisplay);
            var toEmail = new MailAddress(toAddress);
            var mailMessage = new SysMailMessage(fromEmail, toEmail)
            {
                Subject = subject,
                Body = body,
                IsBodyHtml = isHtml
            };

            foreach (var attachment in attachments)
            {
                mailMessage.Attachments.Add(attachment);
            }

            try
            {
                var smtpClient = new SmtpClient();
                smtpClient.Send(mailMessage);
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to send email with the following stack trace: {0}", e, e.StackTrace);
                return false;
            }

            return true;
        }
    }
}
