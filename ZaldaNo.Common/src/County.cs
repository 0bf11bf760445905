/*
 * Enumerates counties with explicit numbers from 1 and Display names for on-screen text; Json.NET
 * reads and writes them by member name.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum County
    {
        [Display(Name = "Albany")]
        Albany = 1,
        [Display(Name = "Columbia")]
        Columbia = 2,
        [Display(Name = "Dutchess")]
        Dutchess = 3,
        [Display(Name = "Oswego")]
        Oswego = 4,
        [Display(Name = "Greene")]
        Greene = 5,
        [Display(Name = "Schoharie")]
        Schoharie = 6,
        [Display(Name = "New York")]
        NewYork = 7,
        [Display(Name = "Orange")]
        Orange = 8,
        [Display(Name = "Nassau")]
        Nassau = 9,
        [Display(Name = "Putnam")]
        Putnam = 10,
        [Display(Name = "Sullivan")]
        Sullivan = 11,
        [Display(Name = "Ulster")]
        Ulster = 12,
        [Display(Name = "Westchester")]
        Westchester = 13,

        /// <summary>
        /// UnknownValue is 0, so default(County) and unset fields read as UnknownValue.
        /// </summary>
        UnknownValue = 0,
        /// <summary>
        /// All takes int.MaxValue, well clear of any real county number.
        /// </summary>
        [Display(Name = "All Counties")]
        All = int.MaxValue
    }
}
