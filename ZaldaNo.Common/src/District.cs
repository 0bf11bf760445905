/*
 * Lists districts with Display names, numbered from 0 in declaration order; Json.NET uses the
 * member names.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum District
    {
        [Display(Name = "Catskill")]
        Catskill,
        [Display(Name = "Fishkill")]
        Fishkill,
        [Display(Name = "Kingston")]
        Kingston,
        [Display(Name = "Newburgh")]
        Newburgh,
        [Display(Name = "Poughkeepsie")]
        Poughkeepsie, 
        /// <summary>
        /// UnknownValue has no Display attribute and takes the number 5.
        /// </summary>
        UnknownValue
    }
}
