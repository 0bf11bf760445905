/*
 * Implements IVisitorGroupClient under the "visitorgroup" path; each member is a single GET whose
 * JSON body is read directly as a bool.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Customers;

namespace ZaldaNo.Api.Internal
{
    internal class VisitorGroupClient : BaseClient, IVisitorGroupClient
    {
        private const string Path = "visitorgroup";

        public VisitorGroupClient(ZaldaNoClient parent) : base(parent, Path)
        {
        }

        public Task<bool> GetCallBackAvailabilityAsync()
        {
            return GetAs<bool>("/callbackAvailable");
        }

        public Task<bool> GetLiveChatAvailabilityAsync()
        {
            // Live chat maps to the "/webChatAvailable" endpoint.
            return GetAs<bool>("/webChatAvailable");
        }
    }
}
