using System.Text.RegularExpressions;

namespace ZaldaNo.Mobile.Validation
{
    /// <summary>
    /// A US ZIP code: five digits, optionally followed by a dash and four more.
    /// </summary>
    public static class ZipcodeValidator
    {
        private static readonly Regex Pattern = new Regex(@"^\d{5}(-\d{4})?$");

        public static bool IsValid(string zipcode)
        {
            return zipcode != null && Pattern.IsMatch(zipcode.Trim());
        }
    }
}
