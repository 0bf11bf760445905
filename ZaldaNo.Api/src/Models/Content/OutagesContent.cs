namespace ZaldaNo.Api.Models.Content
{
    /// <summary>
    /// Holds the display texts for each outage status. Every property is get-only and set once by
    /// the constructor, so a changed text needs a new instance.
    /// </summary>
    public class OutagesContent
    {
        /// <summary>
        /// Unassigned (\"Unassigned\" -> \"Awaiting assignment\")
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string StatusUnassigned { get; }

        /// <summary>
        /// Assigned (\"Assigned\" -> \"Crew Assigned\")
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string StatusAssigned { get; }

        /// <summary>
        /// Active (\"Active\" -> \"En-route\")
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string StatusEnRoute { get; }

        /// <summary>
        /// OnScene (\"On-Scene\" -> \"On-Site\")
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string StatusOnSite { get; }

        /// <summary>
        /// Restored (\"Restored\" -> \"Restored\")
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string StatusRestored { get; }

        /// <summary>
        /// No OutageDetails returned (\"Unknown\")
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string StatusUnknown { get; }

        /// <summary>
        /// Takes one text per status in the same order as the properties. The arguments are
        /// positional strings, so swapping two of them still compiles but shows the wrong text.
        /// </summary>
        public OutagesContent(
            string statusUnassigned,
            string statusAssigned,
            string statusEnRoute,
            string statusOnSite,
            string statusRestored,
            string statusUnknown)
        {
            // Values are stored as given, with no null or empty check.
            StatusUnassigned = statusUnassigned;
            StatusAssigned = statusAssigned;
            StatusEnRoute = statusEnRoute;
            StatusOnSite = statusOnSite;
            StatusRestored = statusRestored;
            StatusUnknown = statusUnknown;
        }
    }
}
