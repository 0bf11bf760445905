/*
 * An empty result type with no properties or stored state.
 */
namespace ZaldaNo.Api.Models.Accounts
{
    public class UpdateAccountResult
    {
        public UpdateAccountResult()
        {
        }
    }
}
