namespace ZaldaNo.Common
{
	/// <summary>
	/// Special Program Enum
	/// </summary>
	public enum SpecialProgramEnum
	{
		/// <summary>
		/// the department of social service
		/// </summary>
		DepartmentofSocialServicesDSS = 1,
		/// <summary>
		/// Elderly Blind and Disabled
		/// </summary>
		ElderlyBlindandDisabledEBD = 2,
		/// <summary>
		/// Extra Security Plan
		/// </summary>
		ExtraSecurityPlanESP = 3,
		/// <summary>
		/// Good_Neighbour Fund Contributor
		/// </summary>
		GoodNeighbourFundContributorGNFC = 4,
		/// <summary>
		/// good neighbor Fund Recipient
		/// </summary>
		GoodNeighborFundRecipientGNFR = 5,
		/// <summary>
		/// home Energy Assistance Program
		/// </summary>
		HomeEnergyAssistanceProgramHEAP = 6,
		/// <summary>
		/// Low Income Bill Discount Program
		/// </summary>
		LowIncomeBillDiscountProgramLIBDP = 7,
		/// <summary>
		/// Life Support Equipment
		/// </summary>
		LifeSupportEquipmentLSE = 8,
		/// <summary>
		/// Medical Or Hospitalization Note
		/// </summary>
		MedicalOrHospitalizationNote = 9,
		/// <summary>
		/// Public Assistance
		/// </summary>
		PublicAssistance = 10,
		/// <summary>
		/// Self atterst
		/// </summary>
		SelfAttest = 11,
		/// <summary>
		/// Supplemental Security Income
		/// </summary>
		SupplementalSecurityIncomeSSI = 12,
		/// <summary>
		/// Special Code
		/// </summary>
		SpecialCode = 13,
		/// <summary>
		/// VeteranOrActiveMilitary
		/// </summary>
		VeteranOrActiveMilitary = 14,
		/// <summary>
		/// Unknown Value
		/// </summary>
		UnknownValue = 15
	}
}
