// Stand-in for Xamarin.FFImageLoading.Svg.Forms (not served here): SvgImageSource.FromResource,
// an image source whose stream is the embedded SVG's text after the colour map is applied. This
// host draws no pixels, so the SVG is handed on as it is, not rasterised.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgImageSource : StreamImageSource
    {
        const string ResourceScheme = "resource://";

        SvgImageSource(string resource, Assembly assembly, Dictionary<string, string> replaceStringMap)
        {
            Resource = resource;
            Stream = token => Task.FromResult(ResourceLoader.Open(resource, assembly, replaceStringMap));
        }

        /// <summary>The embedded resource's name, e.g. ZaldaNo.Mobile.Resources.svgs.tools.svg.</summary>
        public string Resource { get; }

        public static SvgImageSource FromResource(string resource, Assembly resolvingAssembly = null, int vectorWidth = 0, int vectorHeight = 0, bool UseDipUnits = true, Dictionary<string, string> replaceStringMap = null)
        {
            if (string.IsNullOrWhiteSpace(resource))
            {
                throw new ArgumentNullException(nameof(resource));
            }
            if (resource.StartsWith(ResourceScheme, StringComparison.OrdinalIgnoreCase))
            {
                resource = resource.Substring(ResourceScheme.Length);
            }
            return new SvgImageSource(resource, resolvingAssembly, replaceStringMap);
        }

        public override string ToString() => "svg:" + Resource;
    }
}

namespace FFImageLoading
{
    static class ResourceLoader
    {
        /// <summary>
        /// Reads the SVG from the given assembly, or from the first loaded assembly that embeds it,
        /// replacing each key of the map by its value.
        /// </summary>
        internal static Stream Open(string resource, Assembly assembly, Dictionary<string, string> replaceStringMap)
        {
            var owner = assembly ?? AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .FirstOrDefault(a => a.GetManifestResourceNames().Contains(resource));
            var stream = owner?.GetManifestResourceStream(resource)
                ?? throw new FileNotFoundException("No embedded resource named " + resource, resource);
            string svg;
            using (var reader = new StreamReader(stream))
            {
                svg = reader.ReadToEnd();
            }
            foreach (var pair in replaceStringMap ?? new Dictionary<string, string>())
            {
                svg = svg.Replace(pair.Key, pair.Value);
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(svg));
        }
    }
}

// The app names these namespaces in using lines only; each holds no member it calls.
namespace FFImageLoading.Forms
{
    static class NamespaceHolder
    {
    }
}

namespace FFImageLoading.Transformations
{
    static class NamespaceHolder
    {
    }
}
