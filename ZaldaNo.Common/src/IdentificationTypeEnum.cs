using System.ComponentModel;

namespace ZaldaNo.Common
{
	/// <summary>
	/// Identification Type Enum
	/// </summary>
	public enum IdentificationTypeEnum
	{
		/// <summary>
		/// DriversLicense
		/// </summary>
		[Description("Drivers License")]
		DriversLicense,
		/// <summary>
		/// StateId
		/// </summary>
		[Description("StateId")]
		StateId,
		/// <summary>
		/// Passport
		/// </summary>
		[Description("Passport")]
		Passport,
		/// <summary>
		/// SSN
		/// </summary>
		[Description("SSN")]
		SSN,
		/// <summary>
		/// None
		/// </summary>
		[Description("")]
		None
    }
}
