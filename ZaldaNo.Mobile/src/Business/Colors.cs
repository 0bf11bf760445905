using System.Collections.Generic;

namespace ZaldaNo.Mobile.Business
{
    /// <summary>
    /// Colour swaps for the SVG icons, which are drawn in black: each map recolours them.
    /// </summary>
    public static class Colors
    {
        public const string Primary = "#0A4D8C";
        public const string White = "#FFFFFF";
        public const string Black = "#000000";

        public static Dictionary<string, string> PrimaryColorMap => new Dictionary<string, string> { { Black, Primary } };

        public static Dictionary<string, string> WhiteColorMap => new Dictionary<string, string> { { Black, White } };

        public static Dictionary<string, string> BlackColorMap => new Dictionary<string, string> { { Black, Black } };
    }
}
