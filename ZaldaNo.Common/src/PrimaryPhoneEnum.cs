namespace ZaldaNo.Common
{
	/// <summary>
	/// Primary Phone Enum
	/// </summary>
	public enum PrimaryPhoneEnum
	{
		/// <summary>
		/// Home
		/// </summary>
		Home,
		/// <summary>
		/// Cell
		/// </summary>
		Cell,
		/// <summary>
		/// Unknown value
		/// </summary>
		UnknownValue
	}
}
