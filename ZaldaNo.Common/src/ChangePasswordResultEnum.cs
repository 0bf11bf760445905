namespace ZaldaNo.Common
{
	/// <summary>
	/// Change Password Result Enum
	/// </summary>
	public enum ChangePasswordResultEnum
	{
		/// <summary>
		/// Success
		/// </summary>
		Success,
		/// <summary>
		/// Failure
		/// </summary>
		Failure,
		/// <summary>
		/// FailureSamePassword
		/// </summary>
		FailureSamePassword,
		/// <summary>
		/// FailureOldPasswordIncorrect
		/// </summary>
		FailureOldPasswordIncorrect,
		/// <summary>
		/// Unknown value
		/// </summary>
		UnknownValue
	}

}
