/*
 * Reports a boolean outcome with optional error text; Error stays null when the constructor gets
 * only a status.
 */
namespace ZaldaNo.Api.Models.Customers
{
    public class CreateAndLinkUserResult
    {
        public bool Status { get; set; }
        public string Error { get; set; }

        public CreateAndLinkUserResult(bool status, string error = null)
        {
            Status = status;
            Error = error;
        }
    }
}
