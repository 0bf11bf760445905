/*
 * Reports whether a feature is on by checking it against the list of enabled features from the
 * content config service.
 */
using System.Collections.Generic;
using ZaldaNo.Common.Features;
using ZaldaNo.Mobile.Services.ContentConfigService;

namespace ZaldaNo.Mobile.Services.FeatureService
{
    public class DefaultFeatureService : IFeatureService
    {
        private readonly IContentConfigService _contentConfigService;

        public DefaultFeatureService(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
        }

        /// <summary>
        /// The list is fetched again on every access, with nothing cached, so each IsFeatureEnabled
        /// call asks the content config service again.
        /// </summary>
        public IList<FeatureKeysEnum> Enabled => _contentConfigService.GetEnabledFeatures();
        
        public bool IsFeatureEnabled(FeatureKeysEnum featureKey)
        {
            return Enabled.Contains(featureKey);
        }
    }
}
