/*
 * Exposes the app's AppConfig through a single read-only property.
 */
namespace ZaldaNo.Mobile.Services.AppConfigService
{
    public interface IAppConfigService
    {
        AppConfig Configuration { get; }
    }
}
