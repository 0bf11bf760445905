/*
 * Loads config.json from the app package at construction into an AppConfig, exposed through
 * Configuration.
 */
using Xamarin.Essentials;
using System;
using System.IO;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.AppConfigService
{
    public class AppConfig
    {
        public Uri ApiUrl { get; set; }

        public string AppCenterKey { get; set; }

        public Uri AppStoreUrl { get; set; }
    }
    
    
    public class DefaultAppConfigService : IAppConfigService
    {
        public AppConfig Configuration { get; private set; }
        

        public DefaultAppConfigService()
        {
            // Wait blocks the constructor until the file is read and parsed, so Configuration is
            // set on return; a missing file surfaces as an AggregateException.
            Task.Run(async () =>
            {
                using (var stream = await FileSystem.OpenAppPackageFileAsync("config.json"))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var contents = reader.ReadToEnd();
                        // JSON properties absent from the file leave their AppConfig members null.
                        Configuration = JsonConvert.DeserializeObject<AppConfig>(contents);
                    }
                }
            }).Wait();
        }
    }
}
