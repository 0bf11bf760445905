using System.Linq;

namespace ZaldaNo.Mobile.Validation
{
    /// <summary>
    /// A password of at least eight characters with at least one letter and one digit.
    /// </summary>
    public static class PasswordValidator
    {
        public static bool IsValid(string password)
        {
            return password != null && password.Length >= 8 && password.Any(char.IsLetter) && password.Any(char.IsDigit);
        }
    }
}
