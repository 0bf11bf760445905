// Stand-in for the MimeMapping package (not served here): the one member ZaldaNo.Api calls,
// handing on to the served MimeTypesMap package.
namespace MimeMapping
{
    public static class MimeUtility
    {
        public static string GetMimeMapping(string file)
        {
            return HeyRed.Mime.MimeTypesMap.GetMimeType(file);
        }
    }
}
