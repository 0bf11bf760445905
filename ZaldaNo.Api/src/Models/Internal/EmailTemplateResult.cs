/*
 * Bundles an email's recipient, sender, subject and template text, fixed at construction.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class EmailTemplateResult
    {
        /// <summary>
        /// Virtual get-only properties let a subclass override what is read, while the base values
        /// stay fixed.
        /// </summary>
        public virtual string To { get; }

        public virtual string From { get; }

        public virtual string Subject { get; }

        public virtual string Template { get; }

        public EmailTemplateResult(
            string to,
            string from,
            string subject,
            string template)
        {
            To = to;
            From = from;
            Subject = subject;
            Template = template;
        }
    }
}
