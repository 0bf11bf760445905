/*
 * Stores the given immutable installation list as is; with no null fallback, Installations is null
 * if null is passed.
 */
using ZaldaNo.Common;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Customers
{
    public class ListInstallationsResult
    {
        public ImmutableList<Installation> Installations { get; }

        public ListInstallationsResult(ImmutableList<Installation> installations)
        {
            Installations = installations;
        }
    }
}
