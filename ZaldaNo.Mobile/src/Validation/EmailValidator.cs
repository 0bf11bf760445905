using System.Text.RegularExpressions;

namespace ZaldaNo.Mobile.Validation
{
    /// <summary>
    /// An address of the form name@domain.tld, with no spaces.
    /// </summary>
    public static class EmailValidator
    {
        private static readonly Regex Pattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public static bool IsValid(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Pattern.IsMatch(email.Trim());
        }
    }
}
