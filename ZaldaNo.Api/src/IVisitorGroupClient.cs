/*
 * Contract for two yes-or-no availability checks, callback and live chat.
 */
using System.Threading.Tasks;

namespace ZaldaNo.Api
{
    public interface IVisitorGroupClient
    {
        Task<bool> GetCallBackAvailabilityAsync();
        Task<bool> GetLiveChatAvailabilityAsync();
    }
}
