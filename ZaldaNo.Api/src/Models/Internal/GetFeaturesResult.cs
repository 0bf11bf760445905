/*
 * Two settable feature key lists, available and enabled; each is null until assigned.
 */
using ZaldaNo.Common.Features;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Internal
{
    public class GetFeaturesResult
    {
        public IList<FeatureKeysEnum> Available { get; set; }
        public IList<FeatureKeysEnum> Enabled { get; set; }
    }
}
