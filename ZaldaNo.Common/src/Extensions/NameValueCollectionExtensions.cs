/*
 * Builds a URL query string from a name-value collection, URL-encoding each value but not the
 * names, and joining the pairs with ampersands.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Web;

namespace ZaldaNo.Common.Extensions
{
    public static class NameValueCollectionExtensions
    {
        public static string ConstructQueryString(this NameValueCollection parameters)
        {
            List<string> items = new List<string>();

            foreach (string name in parameters)
                items.Add(string.Concat(name, "=", HttpUtility.UrlEncode(parameters[name])));

            return string.Join("&", items.ToArray());
        }
    }
}
