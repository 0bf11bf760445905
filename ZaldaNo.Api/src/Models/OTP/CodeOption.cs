/*
 * One selectable way to receive a code: an id, display text and a OneTimePasscodeTypeEnum method,
 * all fixed at construction.
 */
namespace ZaldaNo.Api.Models.OTP
{
    public class CodeOption
    {
        public string Id { get; }
        public string Text { get; }

        public OneTimePasscodeTypeEnum Method { get; }

        public CodeOption(string id, string text, OneTimePasscodeTypeEnum method)
        {
            Id = id;
            Text = text;
            Method = method;
        }
    }
}
