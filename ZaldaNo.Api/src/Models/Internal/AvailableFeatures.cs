/*
 * Carries two lists of feature keys, available and enabled, with public setters; both are null
 * until assigned.
 */
using System.Collections.Generic;
using ZaldaNo.Common.Features;

namespace ZaldaNo.Api.Models.Internal
{
    public class AvailableFeatures
    {
        public IList<FeatureKeysEnum> Available { get; set; }

        public IList<FeatureKeysEnum> Enabled { get; set; }
    }
}
