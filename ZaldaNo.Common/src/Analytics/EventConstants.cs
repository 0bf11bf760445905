/*
 * Holds string constants for analytics: EventTypes gives event names and EventPropertyTypes gives
 * property keys, plus values for the result property. Both classes are static and hold only const
 * strings, so each value is compiled into the code that uses it. After a value changes, callers in
 * other assemblies keep the old text until they are rebuilt.
 */
namespace ZaldaNo.Common.Analytics
{
    /// <summary>
    /// Event names are title-case words separated by spaces, unlike the lowercase hyphenated keys
    /// in EventPropertyTypes.
    /// </summary>
    public static class EventTypes
    {
        public const string Startup = "Startup";
        public const string MustUpdate = "Must Update";
        public const string GoToAppStore = "Go To App Store";
        public const string LeavePage = "Leave Page";

        public const string SwitchAccount = "Switch Account";
        public const string RefreshAccount = "Refresh Account";
        public const string FindAccount = "Find Account";

        public const string RefreshAccountPaymentInformation = "Refresh Account Payment Information";
        public const string PayAccountByCheck = "Pay Account By Check";

        public const string RefreshAccountMeterRead = "Refresh Account Meter Read";
        /// <summary>
        /// The member name and its value differ: AccountMeterRead holds "Account Meter Reading".
        /// </summary>
        public const string AccountMeterRead = "Account Meter Reading";

        public const string RefreshAccountOutageStatus = "Refresh Account Outage Status";
        public const string ReportOutage = "Report Outage";


        public const string ResetPassword = "Reset Password";

        public const string Login = "Login";
        public const string Guest = "Guest";
        public const string Logout = "Logout";

        public const string APIBadResult = "API Bad Result";
    }

    /// <summary>
    /// Keys are lowercase words joined by hyphens. The call-duration keys all end in -api-duration,
    /// including GetMeterReadingInfoDuration's, whose member name leaves out Api.
    /// </summary>
    public static class EventPropertyTypes
    {
        public const string Page = "page";
        public const string EventDuration = "event-duration";
        public const string User = "user";
        public const string Account = "account";
        public const string ListAccountsApiDuration = "listaccounts-api-duration";
        public const string GetAccountApiDuration = "getaccount-api-duration";
        public const string GetMeterReadingInfoDuration = "getmeterreadinginfo-api-duration";
        public const string GetOutageStatusApiDuration = "getoutagestatus-api-duration";
        public const string GetAchPaymentApiDuration = "getachpayment-api-duration";
        public const string CreateAchPaymentApiDuration = "createachpayment-api-duration";
        public const string ReportOutageApiDuration = "reportoutage-api-duration";
        public const string CreateTokenApiDuration = "createtoken-api-duration";
        public const string RecoverPasswordApiDuration = "recoverpassword-api-duration";
        public const string GetContentApiDuration = "getcontent-api-duration";
        public const string GetUserApiDuration = "getuser-api-duration";
        public const string Email = "email";
        public const string Phone = "phone";
        public const string Zipcode = "zipcode";
        public const string NumberAccountsFound = "number-accounts-found";
        public const string TimeOnPage = "time-on-page";
        public const string IsPayFull = "is-pay-full";
        public const string PaymentDate = "payment-date";

        /// <summary>
        /// Result is a key, and the members prefixed ResultOf hold possible values for it.
        /// </summary>
        public const string Result = "result";
        public const string ResultOfSuccess = "success";
        public const string ResultOfFailed = "failed";
        public const string ResultOfBadServerResponse = "bad-server-response";
        public const string BadServerResponseReason = "bad-server-response-reason";
        public const string ResultOfUnknownException = "unknown-exception";
        public const string ResultOfInvalidLogin = "invalid-login";

        public const string ResultOfMinimumVersionRequired = "minimum-version-required";

        public const string ResultOfCouldNotLoadContent = "could-not-load-content";

		/// <summary>
		/// Another duration key, listed after the result values but following the same
		/// -api-duration pattern.
		/// </summary>
		public const string CreateMeterReadingApiDuration = "createmeterreading-api-duration";
	}
}
