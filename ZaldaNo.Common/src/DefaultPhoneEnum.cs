namespace ZaldaNo.Common
{
	/// <summary>
	/// Default Phone Enum
	/// </summary>
	public enum DefaultPhoneEnum
	{
		/// <summary>
		/// Phone
		/// </summary>
		Phone,
		/// <summary>
		/// Mobile
		/// </summary>
		Mobile,
		/// <summary>
		/// Unknown value
		/// </summary>
		UnknownValue
	}
}
