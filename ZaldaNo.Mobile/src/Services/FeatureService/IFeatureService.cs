/*
 * Exposes the enabled feature keys and a check for whether a single key is enabled.
 */
using ZaldaNo.Common.Features;
using System.Collections.Generic;

namespace ZaldaNo.Mobile.Services.FeatureService
{
    public interface IFeatureService
    {
        IList<FeatureKeysEnum> Enabled { get; }

        bool IsFeatureEnabled(FeatureKeysEnum featureKey);
    }
}
