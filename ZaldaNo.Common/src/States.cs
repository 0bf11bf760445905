/*
 * Lists state and territory postal codes. NY comes first, so it is value 0 and the default, and
 * Json.NET writes each code by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
	/// <summary>
	/// States Enum
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum States
	{
	    NY, AL, AK, AZ, AR, CA, CO, CT, DE, DC, FL, GA, HI, ID, IL, IN, IA, KS, KY, LA, ME, MD, MA, MI, MN, MS, MO, MT, NE, NV, NH, NJ, NM, NC, ND, OH, OK, OR, PA, RI, SC, SD, TN, TX, UT, VT, VA, WA, WV, WI, WY, PR, VI
	}
}
