/*
 * An empty result type with no properties and a parameterless constructor.
 */
namespace ZaldaNo.Api.Models.Accounts.Outage
{
    public class CreateOutageResult
    {
        public CreateOutageResult()
        {
        }
    }
}
