using System.Linq;

namespace ZaldaNo.Mobile.Validation
{
    /// <summary>
    /// A US bank routing (ABA) number: nine digits whose weighted sum (3, 7, 1, ...) is a
    /// multiple of ten.
    /// </summary>
    public static class BankValidator
    {
        public static bool IsRoutingValid(string routing)
        {
            if (routing == null || routing.Length != 9 || !routing.All(char.IsDigit))
            {
                return false;
            }

            var weights = new[] { 3, 7, 1 };
            var sum = routing.Select((c, i) => (c - '0') * weights[i % 3]).Sum();
            return sum % 10 == 0;
        }
    }
}
