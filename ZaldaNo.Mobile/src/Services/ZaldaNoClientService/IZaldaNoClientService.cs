/*
 * Exposes an IZaldaNoClient and a call that changes the API version by enum.
 */
using ZaldaNo.Api;

namespace ZaldaNo.Mobile.Services.ZaldaNoClientService
{
    public interface IZaldaNoClientService
    {
        IZaldaNoClient Client { get; }

        void ChangeApiVersion(ApiVersionEnum apiVersion);
    }
}
