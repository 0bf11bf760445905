/*
 * Declares one class of string constants used as keys for translated text, grouped into regions by
 * screen or view model. Each value is the field's own name with the first letter lowercased, so
 * LoginviewEmailHint holds "loginviewEmailHint". The class has no methods, no instance state and
 * no call order. Callers read a value as LocalizationConstant.Name, and because every field is
 * const, the compiler copies the string into each place that uses it. Regions and declaration
 * order only organize the source and have no effect on compiled code.
 */
namespace ZaldaNo.Mobile.Localization
{
    /// <summary>
    /// This class define all key constant value used to localize translations file
    /// </summary>
    public class LocalizationConstant
    {
        #region LoginViewModel Translation key

        /// <summary>
        /// Login screen keys. They show the naming pattern: the field LoginviewEmailHint starts
        /// with an uppercase L, which becomes lowercase l, giving "loginviewEmailHint". Keeping
        /// this pattern lets a maintainer find the field in source from any key string seen in a
        /// translation file. The compiler only checks that field names are unique, so a new field
        /// whose value breaks the pattern still builds without any warning.
        /// </summary>
        public const string LoginviewEmailHint = "loginviewEmailHint";
        /// <summary>
        /// Because these are const fields, their values are copied into each caller at compile
        /// time. Changing a string here reaches only code that is recompiled against this class; an
        /// assembly built earlier keeps the old key text.
        /// </summary>
        public const string LoginviewEmailError = "loginviewEmailError";
        public const string LoginviewPasswordHint = "loginviewPasswordHint";
        public const string LoginviewRemembermeRadioText = "loginviewRemembermeRadioText";
        public const string LoginviewSigninbuttonText = "loginviewSigninbuttonText";
        public const string LoginviewContinueAsGuestText = "loginviewContinueAsGuestText";
        public const string LoginviewForgotpasswordButton = "loginviewForgotpasswordButton";
        /// <summary>
        /// InvalidLoginMessage is a separate key from the three InvalidLoginFailedAlert keys below
        /// it, so editing the inline message leaves the alert's title, body and button text
        /// unchanged.
        /// </summary>
        public const string LoginviewInvalidLoginMessage = "loginviewInvalidLoginMessage";
        /// <summary>
        /// Each alert here uses three keys: Title, Msg and a button. Changing one of them never
        /// affects the other two, and the same three-key shape recurs in many regions further down.
        /// </summary>
        public const string LoginviewInvalidLoginFailedAlertTitle = "loginviewInvalidLoginFailedAlertTitle";
        public const string LoginviewInvalidLoginFailedAlertMsg = "loginviewInvalidLoginFailedAlertMsg";
        public const string LoginviewInvalidLoginFailedAlertOK = "loginviewInvalidLoginFailedAlertOK";
        /// <summary>
        /// This set of three ends in Ok, while the login-failed set ends in OK, and the values keep
        /// that casing: "loginviewUnknownErrorAlertOk" versus "loginviewInvalidLoginFailedAlertOK".
        /// Ordinal string comparison treats the two endings as different text.
        /// </summary>
        public const string LoginviewUnknownErrorAlertTitle = "loginviewUnknownErrorAlertTitle";
        public const string LoginviewUnknownErrorAlertMsg = "loginviewUnknownErrorAlertMsg";
        public const string LoginviewUnknownErrorAlertOk = "loginviewUnknownErrorAlertOk";


        #endregion

        #region GuestView Translation key

        /// <summary>
        /// Guest screen button labels, all with the prefix "guestview" (lowercase v). Prefix casing
        /// differs between regions, for example "guestview" here and "contactView" later, so a
        /// case-sensitive search for a prefix has to use the exact casing.
        /// </summary>
        public const string GuestviewSigninButton = "guestviewSigninButton";
        public const string GuestviewPaymentButton = "guestviewPaymentButton";
        public const string GuestviewOutageButton = "guestviewOutageButton";
        public const string GuestviewEnterreadingButton = "guestviewEnterreadingButton";
        public const string GuestviewContactusButton = "guestviewContactusButton";
        public const string GuestviewSettingsButton = "guestviewSettingsButton";

        #endregion

        #region SettingsView Translation Key

        /// <summary>
        /// Settings screen keys. The first four share the prefix "settingsview", while the Face ID
        /// entries use "settingPage" and "faceId". The region groups keys by screen rather than by
        /// prefix.
        /// </summary>
        public const string SettingsviewAppsettingsText = "settingsviewAppsettingsText";
        public const string SettingsviewAppsettingsDeatils = "settingsviewAppsettingsDeatils";
        public const string SettingsviewPrivacyButton = "settingsviewPrivacyButton";
        public const string SettingsviewApplicationLanaguage = "settingsviewApplicationLanaguage";
        /// <summary>
        /// This key starts with "settingPage" rather than "settingsview", so a search for the
        /// settings prefix will not find it even though it sits in the settings region.
        /// </summary>
        public const string SettingPageFaceIdLabelText = "settingPageFaceIdLabelText";
        /// <summary>
        /// Title and description for the Face ID prompt are two keys, so each text can be
        /// translated and changed on its own.
        /// </summary>
        public const string FaceIdAccessTitleText = "faceIdAccessTitleText";
        public const string FaceIdAccessDescriptionText = "faceIdAccessDescriptionText";

        #endregion

        #region Translation Key for Privacy Policy Page
        /// <summary>
        /// A region that holds a single field compiles the same as if the field stood outside any
        /// region. This key is the privacy policy page title.
        /// </summary>
        public const string PrivacypolicyviewTitle = "privacypolicyviewTitle";

        #endregion

        #region Translation Key for Forgot Password Page
        /// <summary>
        /// Forgot-password keys. ForgotpasswordviewEmailErrormessage gives
        /// "forgotpasswordviewEmailErrormessage" and ForgotpasswordviewMessage gives
        /// "forgotpasswordviewMessage". These are two different strings, so the inline error and
        /// the page message are looked up separately.
        /// </summary>
        public const string ForgotpasswordviewTitle = "forgotpasswordviewTitle";
        public const string ForgotpasswordviewEmailHint = "forgotpasswordviewEmailHint";
        public const string ForgotpasswordviewEmailErrormessage = "forgotpasswordviewEmailErrormessage";
        public const string ForgotpasswordviewMessage = "forgotpasswordviewMessage";
        public const string ForgotpasswordviewSubmitButton = "forgotpasswordviewSubmitButton";
        #endregion


        #region Contact View Translation key

        /// <summary>
        /// Titles for the three contact channels (email, phone, mail), one key each.
        /// </summary>
        public const string ContactViewEmailTitle = "contactViewEmailTitle";
        public const string ContactViewPhoneTitle = "contactViewPhoneTitle";
        public const string ContactViewMailTitle = "contactViewMailTitle";
        #endregion

        #region Language Selection View Translation key

        /// <summary>
        /// Language screen keys. Each radio option (English, Spanish, Automatic) has its own label
        /// key, separate from the heading and the continue button.
        /// </summary>
        public const string LanguageSelectionViewHeading = "languageSelectionViewHeading";
        public const string LanguageSelectionViewContinueButton = "languageSelectionViewContinueButton";
        public const string LanguageSelectionViewRadioEnglish = "languageSelectionViewRadioEnglish";
        public const string LanguageSelectionViewRadioSpanish = "languageSelectionViewRadioSpanish";
        public const string LanguageSelectionViewRadioAutomatic = "languageSelectionViewRadioAutomatic";
        #endregion

        #region Start Page View Translation key
        /// <summary>
        /// Start page keys: a connection error message, plus a three-key alert (title, message, OK)
        /// used for the app store case.
        /// </summary>
        public const string StartPageServiceConnectionErrorMessage = "startPageServiceConnectionErrorMessage";
        public const string StartPageAppstoreErrorTitle = "startPageAppstoreErrorTitle";
        public const string StartPageAppstoreErrorMessage = "startPageAppstoreErrorMessage";
        public const string StartPageAppstoreErrorOK = "startPageAppstoreErrorOK";

        #endregion

        #region ContactPhoneView Translation key

        /// <summary>
        /// Contact phone screen labels. Toll-free and local number labels are separate keys, and so
        /// are the customer contact heading and its description.
        /// </summary>
        public const string ContactPhoneViewEmergencyNumbers = "contactPhoneViewEmergencyNumbers";
        public const string ContactPhoneViewEmergencyTime = "contactPhoneViewEmergencyTime";
        public const string ContactPhoneViewElectricInterruption = "contactPhoneViewElectricInterruption";
        public const string ContactPhoneViewTollFreeText = "contactPhoneViewTollFreeText";
        public const string ContactPhoneViewTollLocalText = "contactPhoneViewTollLocalText";
        public const string ContactPhoneViewHours = "contactPhoneViewHours";
        public const string ContactPhoneViewTddTty = "contactPhoneViewTddTty";
        public const string ContactPhoneViewNaturalGas = "contactPhoneViewNaturalGas";
        public const string ContactPhoneViewCustomerContactText = "contactPhoneViewCustomerContactText";
        public const string ContactPhoneViewCustomerContactDescription = "contactPhoneViewCustomerContactDescription";
        #endregion

        #region ContactMailingView Translation key

        /// <summary>
        /// Mailing address keys. Line1 to Line3 and Location1 to Location4 differ only in a
        /// trailing digit that is part of the value. A caller that joins a prefix and an index gets
        /// the matching constant, for example "contactMailingViewLocation" + 2 gives
        /// "contactMailingViewLocation2", while index 5 gives a string that no field here holds.
        /// </summary>
        public const string ContactMailingViewOurMailingAddress = "contactMailingViewOurMailingAddress";
        public const string ContactMailingViewOurMailingAddressLine1 = "contactMailingViewOurMailingAddressLine1";
        public const string ContactMailingViewOurMailingAddressLine2 = "contactMailingViewOurMailingAddressLine2";
        public const string ContactMailingViewOurMailingAddressLine3 = "contactMailingViewOurMailingAddressLine3";
        public const string ContactMailingViewDescription = "contactMailingViewDescription";
        public const string ContactMailingViewLocation1 = "contactMailingViewLocation1";
        public const string ContactMailingViewLocation2 = "contactMailingViewLocation2";
        public const string ContactMailingViewLocation3 = "contactMailingViewLocation3";
        public const string ContactMailingViewLocation4 = "contactMailingViewLocation4";
        #endregion

        #region Account Outage Page Translation key

        /// <summary>
        /// Outage page titles. The account outage, outage map and outage summary screens each get
        /// their own title key.
        /// </summary>
        public const string AccountOutageViewTitle = "accountOutageViewTitle";
        public const string OutageMapViewTitle = "outageMapViewTitle";
        public const string OutageSummaryViewTitle = "outageSummaryViewTitle";

        #endregion

        #region AccountPayByCheck Page Translation key

        /// <summary>
        /// The pay-by-check title stands alone in this region. The other pay-by-check keys are
        /// grouped in a later region under the same "accountPayByCheckView" prefix, so splitting
        /// them across regions does not change any value.
        /// </summary>
        public const string AccountPayByCheckViewTitle = "accountPayByCheckViewTitle";

        #endregion

        #region PaymentLocations Page Translation key
        /// <summary>
        /// Title key for the payment locations page. The search bar hint and list title keys are in
        /// the PaymentLocationViewModel region further down.
        /// </summary>
        public const string PaymentLocationsViewTitle = "paymentLocationsViewTitle";

        #endregion

        #region OutageView Translation key

        /// <summary>
        /// Outage screen keys, covering finding an account, the outage status texts, reporting or
        /// confirming an outage, and the phone-number entry.
        /// </summary>
        public const string OutageViewFindAccountToCheckButton = "outageViewFindAccountToCheckButton";
        public const string OutageViewPleaseFindToContinueText = "outageViewPleaseFindToContinueText";
        public const string OutageViewNoActiveOutageAtText = "outageViewNoActiveOutageAtText";
        /// <summary>
        /// "We predict" and "reported at" are distinct strings, so each status sentence can be
        /// worded differently in each language.
        /// </summary>
        public const string OutageViewWePredictOutageAtText = "outageViewWePredictOutageAtText";
        public const string OutageViewOutageReportedAtText = "outageViewOutageReportedAtText";
        /// <summary>
        /// Report and confirm each have a sentence key here and a matching button key further down,
        /// so four strings in total cover the two actions.
        /// </summary>
        public const string OutageViewReportOutageThisLocationText = "outageViewReportOutageThisLocationText";
        public const string OutageViewConfirmOutageThisLocationText = "outageViewConfirmOutageThisLocationText";
        public const string OutageViewIsText = "outageViewIsText";
        public const string OutageViewTheBestNumberText = "outageViewTheBestNumberText";
        /// <summary>
        /// The alternative-number label, its input hint and its error message are three keys. The
        /// field and its validation text can therefore be translated independently.
        /// </summary>
        public const string OutageViewEnterAlternativeNumberText = "outageViewEnterAlternativeNumberText";
        public const string OutageViewAlternativeNumberHint = "outageViewAlternativeNumberHint";
        public const string OutageViewAlternativeNumberErrorMessage = "outageViewAlternativeNumberErrorMessage";
        public const string OutageViewDonotCallText = "outageViewDonotCallText";
        public const string OutageViewYouWillReceiveCallText = "outageViewYouWillReceiveCallText";
        public const string OutageViewReportOutageButton = "outageViewReportOutageButton";
        public const string OutageViewConfirmOutageButton = "outageViewConfirmOutageButton";
        /// <summary>
        /// Field labels shown with outage details (ETR, pending, status, notes) and an NA
        /// placeholder. These acronyms appear in the values as written, for example
        /// "outageViewEtrText".
        /// </summary>
        public const string OutageViewEtrText = "outageViewEtrText";
        public const string OutageViewPendingText = "outageViewPendingText";
        public const string OutageViewStatusText = "outageViewStatusText";
        public const string OutageViewNotesText = "outageViewNotesText";
        public const string OutageViewNA = "outageViewNA";
        /// <summary>
        /// The Yes and No toggle labels are two keys rather than one shared word, so each can be
        /// translated on its own.
        /// </summary>
        public const string OutageViewYesToggle = "outageViewYesToggle";
        public const string OutageViewNoToggle = "outageViewNoToggle";
        /// <summary>
        /// This key sits in the outage region but uses the "accountView" prefix. It is a different
        /// string from AccountUsageViewTooltipTo, declared later, even though both names end in
        /// TooltipTo.
        /// </summary>
        public const string AccountViewTooltipTo = "accountViewTooltipTo";

        /// <summary>
        /// Streetlight outage keys, a title and a body text. They are grouped with the outage keys
        /// but carry their own "streetlightOutageView" prefix.
        /// </summary>
        public const string StreetlightOutageViewTitle = "streetlightOutageViewTitle";
        public const string StreetlightOutageViewText = "streetlightOutageViewText";
        #endregion

        #region Find Account View Translation key

        /// <summary>
        /// Find-account screen keys. Three accordion sections (phone, account number, email) each
        /// declare a title, an identifier field, a zip field and a search button, and each field
        /// has its own hint, help text and error message.
        /// </summary>
        public const string FindAccountViewTitle = "findAccountViewTitle";
        /// <summary>
        /// Two different failure sets share this screen: NoAccountAlert and NoAccountException.
        /// Each set has a title, a description and a button, giving six distinct strings.
        /// </summary>
        public const string FindAccountViewNoAccountAlertTitle = "findAccountViewNoAccountAlertTitle";
        public const string FindAccountViewNoAccountAlertDescription = "findAccountViewNoAccountAlertDescription";
        public const string FindAccountViewNoAccountAlertButton = "findAccountViewNoAccountAlertButton";
        public const string FindAccountViewNoAccountExceptionTitle = "findAccountViewNoAccountExceptionTitle";
        public const string FindAccountViewNoAccountExceptionDescription = "findAccountViewNoAccountExceptionDescription";
        public const string FindAccountViewNoAccountExceptionButton = "findAccountViewNoAccountExceptionButton";
        public const string FindAccountViewLoginForFullAccessText = "findAccountViewLoginForFullAccessText";
        public const string FindAccountViewSignInCreateButton = "findAccountViewSignInCreateButton";
        public const string FindAccountViewAccordionPhoneTitle = "findAccountViewAccordionPhoneTitle";
        /// <summary>
        /// The phone section's fields: the phone number with its hint, help text and error message,
        /// followed by its zip field.
        /// </summary>
        public const string FindAccountViewPhoneHint = "findAccountViewPhoneHint";
        public const string FindAccountViewPhoneHelpText = "findAccountViewPhoneHelpText";
        public const string FindAccountViewPhoneErrorMessage = "findAccountViewPhoneErrorMessage";
        /// <summary>
        /// The phone section's zip keys have no infix (FindAccountViewZipHint), while the other two
        /// sections insert Account or Email (FindAccountViewAccountZipHint,
        /// FindAccountViewEmailZipHint). The three zip hints are therefore
        /// "findAccountViewZipHint", "findAccountViewAccountZipHint" and
        /// "findAccountViewEmailZipHint".
        /// </summary>
        public const string FindAccountViewZipHint = "findAccountViewZipHint";
        public const string FindAccountViewZipHelpText = "findAccountViewZipHelpText";
        public const string FindAccountViewZipErrorMessage = "findAccountViewZipErrorMessage";
        public const string FindAccountViewPhoneSearchButton = "findAccountViewPhoneSearchButton";
        public const string FindAccountViewAccordionAccountNumberTitle = "findAccountViewAccordionAccountNumberTitle";
        /// <summary>
        /// Account-number section. Its zip keys follow directly after, using the AccountZip infix.
        /// </summary>
        public const string FindAccountViewAccountNumberHint = "findAccountViewAccountNumberHint";
        public const string FindAccountViewAccountNumberHelpText = "findAccountViewAccountNumberHelpText";
        public const string FindAccountViewAccountNumberErrorMessage = "findAccountViewAccountNumberErrorMessage";
        public const string FindAccountViewAccountZipHint = "findAccountViewAccountZipHint";
        public const string FindAccountViewAccountZipHelpText = "findAccountViewAccountZipHelpText";
        public const string FindAccountViewAccountZipErrorMessage = "findAccountViewAccountZipErrorMessage";
        public const string FindAccountViewAccountNumberButton = "findAccountViewAccountNumberButton";
        public const string FindAccountViewAccordionEmailTitle = "findAccountViewAccordionEmailTitle";
        /// <summary>
        /// Email section. Its zip keys use the EmailZip infix, and its search button key is
        /// FindAccountViewEmailButton.
        /// </summary>
        public const string FindAccountViewEmailHint = "findAccountViewEmailHint";
        public const string FindAccountViewEmailHelpText = "findAccountViewEmailHelpText";
        public const string FindAccountViewEmailErrorMessage = "findAccountViewEmailErrorMessage";
        public const string FindAccountViewEmailZipHint = "findAccountViewEmailZipHint";
        public const string FindAccountViewEmailZipHelpText = "findAccountViewEmailZipHelpText";
        public const string FindAccountViewEmailZipErrorMessage = "findAccountViewEmailZipErrorMessage";
        public const string FindAccountViewEmailButton = "findAccountViewEmailButton";

        #endregion
        #region PaymentLocationViewModel Translation key
        /// <summary>
        /// Payment locations list keys, a search bar hint and a list title. The value prefix is
        /// "paymentLocations" even though the region label names the view model.
        /// </summary>
        public const string PaymentLocationsViewSearchBarHint = "paymentLocationsViewSearchBarHint";
        public const string PaymentLocationsListViewTitle = "paymentLocationsListViewTitle";

        #endregion

        #region
        /// <summary>
        /// The region around this key has no label. The key itself includes "ViewModel" in its
        /// value ("termsAndConditionsViewModelTitle"), unlike most title keys, which use "View".
        /// </summary>
        public const string TermsAndConditionsViewModelTitle = "termsAndConditionsViewModelTitle";

        #endregion

        #region Translation key for Switch Account ViewModel

        /// <summary>
        /// Title key for switching accounts.
        /// </summary>
        public const string SwitchAccountViewTitle = "switchAccountViewTitle";

        #endregion

        #region AppSettigsMenu Translation key

        /// <summary>
        /// Title key for the application settings menu, separate from the settings-screen keys
        /// declared earlier.
        /// </summary>
        public const string ApplicationSettingsTitle = "applicationSettingsTitle";
        #endregion

        #region Translation key for UserProfile ViewModel

        /// <summary>
        /// User profile keys. They cover the profile header, logout, and a change-password form
        /// whose new and confirm fields each have their own hint and error key.
        /// </summary>
        public const string UserProfileViewTitle = "userProfileViewTitle";
        public const string UserProfileViewCustomerNumberText = "userProfileViewCustomerNumberText";
        public const string UserProfileViewLogoutButton = "userProfileViewLogoutButton";
        /// <summary>
        /// The change-password title, the three field hints, the submit button and the success
        /// alert all share the "userProfile" prefix without "View".
        /// </summary>
        public const string UserProfileChnagePasswordTitle = "userProfileChnagePasswordTitle";
        public const string UserProfileCurrentPasswordHint = "userProfileCurrentPasswordHint";
        public const string UserProfileNewPasswordHint = "userProfileNewPasswordHint";
        public const string UserProfileNewPasswordError = "userProfileNewPasswordError";
        public const string UserProfileConfirmPasswordHint = "userProfileConfirmPasswordHint";
        public const string UserProfileConfirmPasswordError = "userProfileConfirmPasswordError";
        public const string UserProfileSubmitButton = "userProfileSubmitButton";
        /// <summary>
        /// The success alert has a title and a password description here, declared as two separate
        /// keys.
        /// </summary>
        public const string UserProfileSuccessAlertTitle = "userProfileSuccessAlertTitle";
        public const string UserProfileSuccessAlertPasswordDescription = "userProfileSuccessAlertPasswordDescription";

        #endregion

        #region Account Meter Read ViewModel Translation keys

        /// <summary>
        /// Meter reading keys. They cover finding an account, email entry, meter selection,
        /// choosing between a photo and a typed reading, photo capture, per-meter instructions, and
        /// the error and confirmation alerts.
        /// </summary>
        public const string AccountMeterReadViewTitle = "accountMeterReadViewTitle";
        public const string AccountMeterReadViewFindAccountButton = "accountMeterReadViewFindAccountButton";
        public const string AccountMeterReadViewPleaseFindAccountText = "accountMeterReadViewPleaseFindAccountText";
        public const string AccountMeterReadViewEmailHint = "accountMeterReadViewEmailHint";
        public const string AccountMeterReadViewEmailErrorMessage = "accountMeterReadViewEmailErrorMessage";
        public const string AccountMeterReadViewSelectMeterHint = "accountMeterReadViewSelectMeterHint";
        public const string AccountMeterReadViewSelectMeterTitle = "accountMeterReadViewSelectMeterTitle";
        /// <summary>
        /// The two radio labels choose between uploading a photo and typing a reading. The text
        /// field that follows has its own hint and error key.
        /// </summary>
        public const string AccountMeterReadViewUploadPhotoRadio = "accountMeterReadViewUploadPhotoRadio";
        public const string AccountMeterReadViewEnterMeterReadingRadio = "accountMeterReadViewEnterMeterReadingRadio";
        public const string AccountMeterReadViewEnterMeterReadingTextFieldHint = "accountMeterReadViewEnterMeterReadingTextFieldHint";
        public const string AccountMeterReadViewEnterMeterReadingTextFieldErrorMesg = "accountMeterReadViewEnterMeterReadingTextFieldErrorMesg";
        /// <summary>
        /// The No4, No5 and No6 hints differ only in the digit, which is part of each value.
        /// Joining "accountMeterReadViewNo" + 5 + "ReadingHint" produces
        /// "accountMeterReadViewNo5ReadingHint", equal to the middle constant.
        /// </summary>
        public const string AccountMeterReadViewNo4ReadingHint = "accountMeterReadViewNo4ReadingHint";
        public const string AccountMeterReadViewNo5ReadingHint = "accountMeterReadViewNo5ReadingHint";
        public const string AccountMeterReadViewNo6ReadingHint = "accountMeterReadViewNo6ReadingHint";
        public const string AccountMeterReadViewAddPhotoButton = "accountMeterReadViewAddPhotoButton";

        /// <summary>
        /// The add-photo buttons use the same three-digit scheme as the reading hints. The digit
        /// sits before "Button" here, so AddPhotoNo4Button becomes
        /// "accountMeterReadViewAddPhotoNo4Button".
        /// </summary>
        public const string AccountMeterReadViewAddPhotoNo4Button = "accountMeterReadViewAddPhotoNo4Button";
        public const string AccountMeterReadViewAddPhotoNo5Button = "accountMeterReadViewAddPhotoNo5Button";
        public const string AccountMeterReadViewAddPhotoNo6Button = "accountMeterReadViewAddPhotoNo6Button";

        /// <summary>
        /// Gas reading keys, a text field hint and an add-photo button, kept apart from the
        /// electric field keys above.
        /// </summary>
        public const string AccountMeterReadViewEnterGasReadingTxtFieldHint = "accountMeterReadViewEnterGasReadingTxtFieldHint";
        public const string AccountMeterReadViewEnterGasAddPhotoButton = "accountMeterReadViewEnterGasAddPhotoButton";

        public const string AccountMeterReadViewEnterSubmitButton = "accountMeterReadViewEnterSubmitButton";

        /// <summary>
        /// Keys for the photo source picker (the heading, cancel, camera and gallery options) and a
        /// photo error alert made of a title, a message and an OK button.
        /// </summary>
        public const string AccountMeterReadViewPhotoSource = "accountMeterReadViewPhotoSource";
        public const string AccountMeterReadViewCancel = "accountMeterReadViewCancel";
        public const string AccountMeterReadViewCamera = "accountMeterReadViewCamera";
        public const string AccountMeterReadViewPhotoGallery = "accountMeterReadViewPhotoGallery";
        public const string AccountMeterReadViewError = "accountMeterReadViewError";
        public const string AccountMeterReadViewPhotoErrorMessage = "accountMeterReadViewPhotoErrorMessage";
        public const string AccountMeterReadViewOK = "accountMeterReadViewOK";

        /// <summary>
        /// Instructions for the digital electric meter. Instruction and Instruction1 are separate
        /// strings differing by a trailing digit, and the non-standard case has its own key.
        /// </summary>
        public const string AccountMeterReadViewElectricDigitalStandardInstruction = "accountMeterReadViewElectricDigitalStandardInstruction";
        public const string AccountMeterReadViewElectricDigitalStandardInstruction1 = "accountMeterReadViewElectricDigitalStandardInstruction1";
        public const string AccountMeterReadViewElectricDigitalNonStandardInstruction = "accountMeterReadViewElectricDigitalNonStandardInstruction";

        /// <summary>
        /// In the dial group, Instruction1 is declared before Instruction. Declaration order has no
        /// runtime meaning for const fields, so both still hold their own name-matching strings.
        /// </summary>
        public const string AccountMeterReadViewElectricDialStandardInstruction1 = "accountMeterReadViewElectricDialStandardInstruction1";
        public const string AccountMeterReadViewElectricDialStandardInstruction = "accountMeterReadViewElectricDialStandardInstruction";
        public const string AccountMeterReadViewElectricDialNonStandardInstruction = "accountMeterReadViewElectricDialNonStandardInstruction";

        /// <summary>
        /// Gas instruction keys, named with the same plain and "1" suffix scheme as the electric
        /// groups.
        /// </summary>
        public const string AccountMeterReadViewGasInstruction = "accountMeterReadViewGasInstruction";
        public const string AccountMeterReadViewGasInstruction1 = "accountMeterReadViewGasInstruction1";
        /// <summary>
        /// Both the title and the message key for the invalid-meter alert use the "InvalidMete"
        /// spelling in both name and value. Any lookup must use that exact text.
        /// </summary>
        public const string AccountMeterReadViewInvalidMeteErrorTitle = "accountMeterReadViewInvalidMeteErrorTitle";
        public const string AccountMeterReadViewInvalidMeteErrorMsg = "accountMeterReadViewInvalidMeteErrorMsg";

        /// <summary>
        /// The image error alert has a title and a message and no OK key of its own.
        /// </summary>
        public const string AccountMeterReadViewImageErrorTitle = "accountMeterReadViewImageErrorTitle";
        public const string AccountMeterReadViewImageErrorMsg = "accountMeterReadViewImageErrorMsg";

        /// <summary>
        /// The multiple-meter confirmation has four keys: title, message and separate Yes and No
        /// buttons.
        /// </summary>
        public const string AccountMeterReadViewMultipleMeterConfirmTitle = "accountMeterReadViewMultipleMeterConfirmTitle";
        public const string AccountMeterReadViewMultipleMeterConfirmMsg = "accountMeterReadViewMultipleMeterConfirmMsg";
        public const string AccountMeterReadViewMultipleMeterConfirmYes = "accountMeterReadViewMultipleMeterConfirmYes";
        public const string AccountMeterReadViewMultipleMeterConfirmNo = "accountMeterReadViewMultipleMeterConfirmNo";
        public const string AccountMeterReadViewMeterReadingErrorMsg = "accountMeterReadViewMeterReadingErrorMsg";

        #endregion

        #region Demand Meter Read ViewModel Translation keys


        //KwH
        public const string DemandMeterKwhViewMeterMessage1 = "demandMeterKwhViewMeterMessage1";
        /// <summary>
        /// Kilowatt-hour step of the demand meter flow. It has two message keys, an instruction and
        /// an Instruction1, a text field hint and error, an add-photo button and a Next button, but
        /// no Back button key.
        /// </summary>
        public const string DemandMeterKwhViewMeterMessage2 = "demandMeterKwhViewMeterMessage2";
        public const string DemandMeterKwhViewKilowattHourInstruction = "demandMeterKwhViewKilowattHourInstruction";
        public const string DemandMeterKwhViewKilowattTextfieldHint = "demandMeterKwhViewKilowattTextfieldHint";
        public const string DemandMeterKwhViewKilowattTextfieldErrorMsg = "demandMeterKwhViewKilowattTextfieldErrorMsg";
        public const string DemandMeterKwhViewAddPhotoKwh = "demandMeterKwhViewAddPhotoKwh";
        public const string DemandMeterKwhViewNextButton = "demandMeterKwhViewNextButton";
        public const string DemandMeterKwhViewKilowattHourInstruction1 = "demandMeterKwhViewKilowattHourInstruction1";

        //KW
        public const string DemandMeterKWViewInstructionMsg = "demandMeterKWViewInstructionMsg";
        /// <summary>
        /// Kilowatt step keys. The prefix in the values is "demandMeterKWView", with uppercase KW,
        /// while the previous group uses "demandMeterKwhView", so the two prefixes differ in both
        /// letters and case.
        /// </summary>
        public const string DemandMeterKWViewKWReadingHint = "demandMeterKWViewKWReadingHint";
        public const string DemandMeterKWViewKWReadingErrorMsg = "demandMeterKWViewKWReadingErrorMsg";
        public const string DemandMeterKWViewAddPhotoKWButton = "demandMeterKWViewAddPhotoKWButton";
        public const string DemandMeterKWViewBackButton = "demandMeterKWViewBackButton";
        public const string DemandMeterKWViewNextButton = "demandMeterKWViewNextButton";

        //Cum
        public const string DemandMeterCumViewInstructionMsg = "demandMeterCumViewInstructionMsg";
        /// <summary>
        /// The cumulative step keeps the same six-key shape as the kilowatt step: instruction,
        /// reading hint, reading error, add-photo, Back and Next. For example,
        /// DemandMeterCumViewBackButton becomes "demandMeterCumViewBackButton".
        /// </summary>
        public const string DemandMeterCumViewCumReadingHint = "demandMeterCumViewCumReadingHint";
        public const string DemandMeterCumViewCumReadingErrorMsg = "demandMeterCumViewCumReadingErrorMsg";
        public const string DemandMeterCumViewAddPhotoCumButton = "demandMeterCumViewAddPhotoCumButton";
        public const string DemandMeterCumViewBackButton = "demandMeterCumViewBackButton";
        public const string DemandMeterCumViewNextButton = "demandMeterCumViewNextButton";

        //Final (Submit)
        public const string DemandMeterFinalViewInstructionMsg = "demandMeterFinalViewInstructionMsg";
        /// <summary>
        /// Final step keys. There are three reading hints and three add-photo buttons, one for each
        /// reading type, but only one reading error key, the Kwh one. Casing varies within the
        /// group: "Kwh" in the hint names and "KWh" in DemandMeterFinalViewAddPhotoKWhButton, and
        /// the values follow the names.
        /// </summary>
        public const string DemandMeterFinalViewKwhReadingHint = "demandMeterFinalViewKwhReadingHint";
        public const string DemandMeterFinalViewKwReadingHint = "demandMeterFinalViewKwReadingHint";
        public const string DemandMeterFinalViewCumReadingHint = "demandMeterFinalViewCumReadingHint";
        public const string DemandMeterFinalViewKwhReadingErrorMsg = "demandMeterFinalViewKwhReadingErrorMsg";
        public const string DemandMeterFinalViewAddPhotoKWhButton = "demandMeterFinalViewAddPhotoKWhButton";
        public const string DemandMeterFinalViewAddPhotoKWButton = "demandMeterFinalViewAddPhotoKWButton";
        public const string DemandMeterFinalViewAddPhotoCumButton = "demandMeterFinalViewAddPhotoCumButton";
        public const string DemandMeterFinalViewSubmitButton = "demandMeterFinalViewSubmitButton";
        public const string DemandMeterFinalViewBackButton = "demandMeterFinalViewBackButton";

        #endregion

        #region Account PayByCheck View Translation keys

        /// <summary>
        /// Pay-by-check form keys. They cover balance details, bank routing and account fields,
        /// payment amount, an optional contribution, payment date, a confirmation email, submit,
        /// the dropdown options and a network error.
        /// </summary>
        public const string AccountPayByCheckViewPleaseFindAccountTxt = "accountPayByCheckViewPleaseFindAccountTxt";
        public const string AccountPayByCheckViewTotalDueTxt = "accountPayByCheckViewTotalDueTxt";
        public const string AccountPayByCheckViewLateChargeFeeTxt = "accountPayByCheckViewLateChargeFeeTxt";
        public const string AccountPayByCheckViewLastPaymentOfTxt = "accountPayByCheckViewLastPaymentOfTxt";
        public const string AccountPayByCheckViewMadeOnTxt = "accountPayByCheckViewMadeOnTxt";
        /// <summary>
        /// The routing number has a hint and an error message, while the bank account field
        /// declares only a hint.
        /// </summary>
        public const string AccountPayByCheckViewBankRoutingNumberHint = "accountPayByCheckViewBankRoutingNumberHint";
        public const string AccountPayByCheckViewBankRoutingNumberErrorMsg = "accountPayByCheckViewBankRoutingNumberErrorMsg";
        public const string AccountPayByCheckViewBankAccountHint = "accountPayByCheckViewBankAccountHint";
        public const string AccountPayByCheckViewPaymentAmountTxt = "accountPayByCheckViewPaymentAmountTxt";
        /// <summary>
        /// The amount field has a hint and a helper text. The two dropdown keys further down label
        /// the amount-due and other-amount choices.
        /// </summary>
        public const string AccountPayByCheckViewAmountToPayHint = "accountPayByCheckViewAmountToPayHint";
        public const string AccountPayByCheckViewAmountToPayHelperText = "accountPayByCheckViewAmountToPayHelperText";
        /// <summary>
        /// The contribution sentence is split across two keys, Contribute and ToNeighbor, so the
        /// surrounding text can be translated as two parts.
        /// </summary>
        public const string AccountPayByCheckViewContributeTxt = "accountPayByCheckViewContributeTxt";
        public const string AccountPayByCheckViewToNeighborTxt = "accountPayByCheckViewToNeighborTxt";
        public const string AccountPayByCheckViewPaymentDateTxt = "accountPayByCheckViewPaymentDateTxt";
        public const string AccountPayByCheckViewEmailHint = "accountPayByCheckViewEmailHint";
        public const string AccountPayByCheckViewEmailHelperTxt = "accountPayByCheckViewEmailHelperTxt";
        public const string AccountPayByCheckViewEmailErrorTxt = "accountPayByCheckViewEmailErrorTxt";
        public const string AccountPayByCheckViewSubmitButton = "accountPayByCheckViewSubmitButton";
        public const string AccountPayByCheckViewAmountDueDropdownTxt = "accountPayByCheckViewAmountDueDropdownTxt";
        public const string AccountPayByCheckViewOtherDropdownTxt = "accountPayByCheckViewOtherDropdownTxt";
        /// <summary>
        /// The no-network message and the find-account prompt close this region and share its
        /// "accountPayByCheckView" prefix.
        /// </summary>
        public const string AccountPayByCheckViewNoNetworkErrorMsg = "accountPayByCheckViewNoNetworkErrorMsg";
        public const string AccountPayByCheckViewFindAccountToPay = "accountPayByCheckViewFindAccountToPay";

        #endregion

        #region AccountView Translation key
        /// <summary>
        /// Account overview keys for totals, bill and payment actions, meter details, links to
        /// detail pages, and recent activity.
        /// </summary>
        public const string AccountViewTotalDueTxt = "accountViewTotalDueTxt";
        public const string AccountViewLateChargesAddeedTxt = "accountViewLateChargesAddeedTxt";
        public const string AccountViewMakePaymentBtn = "accountViewMakePaymentBtn";
        public const string AccountViewViewBillBtn = "accountViewViewBillBtn";
        public const string AccountViewMeterNumberTxt = "accountViewMeterNumberTxt";
        /// <summary>
        /// Estimated and Actual are separate labels for a reading's type.
        /// </summary>
        public const string AccountViewEstimatedTxt = "accountViewEstimatedTxt";
        public const string AccountViewActualTxt = "accountViewActualTxt";
        public const string AccountViewViewUsageBtn = "accountViewViewUsageBtn";
        public const string AccountViewMeterReadingBtn = "accountViewMeterReadingBtn";
        /// <summary>
        /// These link labels spell their names and values as written, for example
        /// "accountViewViewAccountDeatailsTxt". A lookup must match that text exactly.
        /// </summary>
        public const string AccountViewViewAccountDeatailsTxt = "accountViewViewAccountDeatailsTxt";
        public const string AccountViewViewBudgetBillingDeatailsTxt = "accountViewViewBudgetBillingDeatailsTxt";
        public const string AccountViewViewPaymentAgreementTxt = "accountViewViewPaymentAgreementTxt";
        public const string AccountViewProgramEnrollmentEligliblityTxt = "accountViewProgramEnrollmentEligliblityTxt";
        public const string AccountViewNoRecentActivityTxt = "accountViewNoRecentActivityTxt";
        public const string AccountViewViewAllActivityTxt = "accountViewViewAllActivityTxt";
        #endregion

        #region AccountBillViewModel Translation key
        /// <summary>
        /// Title key for the bill view.
        /// </summary>
        public const string AccountBillViewTitle = "accountBillViewTitle";

        #endregion

        #region AccountActivityViewModel Translation key
        /// <summary>
        /// Activity list keys. There are four filter radio labels (all, bills, payments, on-bill
        /// financing), plus a search key and an empty-list message.
        /// </summary>
        public const string AccountActivityViewTitle = "accountActivityViewTitle";
        public const string AccountActivityViewRadioAll = "accountActivityViewRadioAll";
        public const string AccountActivityViewRadioBills = "accountActivityViewRadioBills";
        public const string AccountActivityViewRadioPayments = "accountActivityViewRadioPayments";
        public const string AccountActivityViewRadioOnBillFinancing = "accountActivityViewRadioOnBillFinancing";
        public const string AccountActivityViewSearch = "accountActivityViewSearch";
        public const string AccountActivityViewNoActivityText = "accountActivityViewNoActivityText";
        #endregion

        #region Outage Summary ViewModel Translation key
        /// <summary>
        /// Outage summary table keys. The town, out, ETR and last-updated labels head the columns,
        /// and the re-evaluated, pending and unknown labels are texts that can stand in for a
        /// value.
        /// </summary>
        public const string OutageSummaryViewTotalCustomersOutTxt = "outageSummaryViewTotalCustomersOutTxt";
        public const string OutageSummaryViewTotalOutagesTxt = "outageSummaryViewTotalOutagesTxt";
        public const string OutageSummaryViewTownTxt = "outageSummaryViewTownTxt";
        public const string OutageSummaryViewOutTxt = "outageSummaryViewOutTxt";
        public const string OutageSummaryViewETRTxt = "outageSummaryViewETRTxt";
        public const string OutageSummaryViewLastUpdatedTxt = "outageSummaryViewLastUpdatedTxt";
        public const string OutageSummaryViewBeingReevaluatedTxt = "outageSummaryViewBeingReevaluatedTxt";
        public const string OutageSummaryViewPendingTxt = "outageSummaryViewPendingTxt";
        public const string OutageSummaryViewUnknownTxt = "outageSummaryViewUnknownTxt";
        #endregion

        #region Account OutageConfirmation ViewModel Translation key

        /// <summary>
        /// Outage confirmation keys: a title, an error alert made of title, message and OK, the
        /// confirmation messages, and a setup button.
        /// </summary>
        public const string AccountOutageConfirmationViewTitle = "accountOutageConfirmationViewTitle";
        public const string AccountOutageConfirmationViewErrorTitle = "accountOutageConfirmationViewErrorTitle";
        public const string AccountOutageConfirmationViewErrorMessage = "accountOutageConfirmationViewErrorMessage";
        public const string AccountOutageConfirmationViewErrorOK = "accountOutageConfirmationViewErrorOK";
        public const string AccountOutageConfirmationViewOutageReportedMessage = "accountOutageConfirmationViewOutageReportedMessage";
        public const string AccountOutageConfirmationViewStatyAwayMessage = "accountOutageConfirmationViewStatyAwayMessage";
        public const string AccountOutageConfirmationViewDoYouWantUpdateText = "accountOutageConfirmationViewDoYouWantUpdateText";
        public const string AccountOutageConfirmationViewSetupBtn = "accountOutageConfirmationViewSetupBtn";
        #endregion

        #region Account Details ViewModel Translation key
        /// <summary>
        /// Account details keys. The title sits at the outer region level, and three nested regions
        /// follow; nesting regions has no effect on the fields.
        /// </summary>
        public const string AccountDetailsViewTitle = "accountDetailsViewTitle";

        #region Account info view

        /// <summary>
        /// First group of account info labels. Several names recur in the next group with a "1"
        /// suffix, such as MeterNumberTxt and MeterNumber1Txt, but they are separate strings, so
        /// each needs its own translation.
        /// </summary>
        public const string AccountDetailsViewAccountNumberTxt = "accountDetailsViewAccountNumberTxt";
        public const string AccountDetailsViewServiceSinceTxt = "accountDetailsViewServiceSinceTxt";
        public const string AccountDetailsViewNextMeterReadTxt = "accountDetailsViewNextMeterReadTxt";
        public const string AccountDetailsViewMeterNumberTxt = "accountDetailsViewMeterNumberTxt";
        public const string AccountDetailsViewAverageDemandTxt = "accountDetailsViewAverageDemandTxt";
        public const string AccountDetailsViewElectricEnergySupplierTxt = "accountDetailsViewElectricEnergySupplierTxt";
        public const string AccountDetailsViewGasEnergySupplierTxt = "accountDetailsViewGasEnergySupplierTxt";
        public const string AccountDetailsViewGoodNeighborFundTxt = "accountDetailsViewGoodNeighborFundTxt";
        public const string AccountDetailsViewLastPaymentContributionTxt = "accountDetailsViewLastPaymentContributionTxt";
        public const string AccountDetailsViewYTDContributionsTxt = "accountDetailsViewYTDContributionsTxt";
        /// <summary>
        /// HeatingTxt and NonHeatingTxt here differ from HeatingText and NonHeatingText in the next
        /// group only by the Txt or Text ending. They are four distinct keys.
        /// </summary>
        public const string AccountDetailsViewHeatingTxt = "accountDetailsViewHeatingTxt";
        public const string AccountDetailsViewNonHeatingTxt = "accountDetailsViewNonHeatingTxt";
        public const string AccountDetailsViewEnergySupplierTxt = "accountDetailsViewEnergySupplierTxt";

        #endregion

        #region Account Info view


        /// <summary>
        /// Second group of account info labels. These are the CDG, meter, ERT and
        /// good-neighbor-fund labels, followed by value texts for customer class, enrollment,
        /// service type and ERT state.
        /// </summary>
        public const string AccountDetailsViewCDGStatusTxt = "accountDetailsViewCDGStatusTxt";
        public const string AccountDetailsViewCDGStartDateTxt = "accountDetailsViewCDGStartDateTxt";
        public const string AccountDetailsViewCDGEndDateTxt = "accountDetailsViewCDGEndDateTxt";
        public const string AccountDetailsViewMeterInfoTxt = "accountDetailsViewMeterInfoTxt";
        /// <summary>
        /// NextMetetReadTxt differs by one letter from NextMeterReadTxt in the first group, so the
        /// two are distinct key strings.
        /// </summary>
        public const string AccountDetailsViewNextMetetReadTxt = "accountDetailsViewNextMetetReadTxt";
        public const string AccountDetailsViewHavntEnrollTxt = "accountDetailsViewHavntEnrollTxt";
        public const string AccountDetailsViewMeterPODIDTxt = "accountDetailsViewMeterPODIDTxt";
        public const string AccountDetailsViewMeterNumber1Txt = "accountDetailsViewMeterNumber1Txt";
        public const string AccountDetailsViewServiceSince1Txt = "accountDetailsViewServiceSince1Txt";
        public const string AccountDetailsViewAverageDemand1Txt = "accountDetailsViewAverageDemand1Txt";
        public const string AccountDetailsViewERTOptoutTxt = "accountDetailsViewERTOptoutTxt";
        public const string AccountDetailsViewGoodNeighborFund1Txt = "accountDetailsViewGoodNeighborFund1Txt";
        public const string AccountDetailsViewGoodNeighborFundLastPaymentTxt = "accountDetailsViewGoodNeighborFundLastPaymentTxt";
        public const string AccountDetailsViewGoodNeighborFundYTDTxt = "accountDetailsViewGoodNeighborFundYTDTxt";
        public const string AccountDetailsViewRatesAndSupplyTxt = "accountDetailsViewRatesAndSupplyTxt";
        /// <summary>
        /// The residential, enrolled, electric, heating, gas, none and ERT keys that follow label
        /// values rather than fields. UnknownValueText closes the group.
        /// </summary>
        public const string AccountDetailsViewResidentialText = "accountDetailsViewResidentialText";
        public const string AccountDetailsViewNonResidentialText = "accountDetailsViewNonResidentialText";
        public const string AccountDetailsViewEnrolledText = "accountDetailsViewEnrolledText";
        public const string AccountDetailsViewNotEnrolledText = "accountDetailsViewNotEnrolledText";
        public const string AccountDetailsViewElectricText = "accountDetailsViewElectricText";
        public const string AccountDetailsViewHeatingText = "accountDetailsViewHeatingText";
        public const string AccountDetailsViewNonHeatingText = "accountDetailsViewNonHeatingText";
        public const string AccountDetailsViewGasText = "accountDetailsViewGasText";
        public const string AccountDetailsViewNoneText = "accountDetailsViewNoneText";
        public const string AccountDetailsViewERTEnabledText = "accountDetailsViewERTEnabledText";
        public const string AccountDetailsViewERTDisbledText = "accountDetailsViewERTDisbledText";
        public const string AccountDetailsViewUnknownValueText = "accountDetailsViewUnknownValueText";

        #endregion
        #region Company name in account info view


        /// <summary>
        /// Company name key, declared in its own nested region inside the account details region.
        /// </summary>
        public const string AccountDetailsViewCompanyName = "accountDetailsViewCompanyName";

        #endregion
        #endregion

        #region AccountProgramEnrollmentAndEligibilityView Translation key
        /// <summary>
        /// Program enrollment keys: the enrolled-program label, a message and a title.
        /// </summary>
        public const string ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt = "programEnrollmentAndEligibilityViewEnrolledProgramTxt";
        public const string ProgramEnrollmentAndEligibilityViewMsg = "programEnrollmentAndEligibilityViewMsg";
        public const string ProgramEnrollmentAndEligibilityViewTitle = "programEnrollmentAndEligibilityViewTitle";
        #endregion

        #region Account MenUView Model Translation key

        /// <summary>
        /// This region's label names an account menu view model, but its values use the
        /// "accountView" prefix shared with the AccountView region. Names stay unique because the
        /// compiler rejects duplicate field names, and the values stay unique because each mirrors
        /// a distinct name. The one exception would be two names differing only in their first
        /// letter's case, which would produce the same value.
        /// </summary>
        public const string AccountViewElectricUsageTxt = "accountViewElectricUsageTxt";
        public const string AccountViewGasUsageTxt = "accountViewGasUsageTxt";
        /// <summary>
        /// The gas-number error alert is a three-key set: title, message and OK.
        /// </summary>
        public const string AccountViewGasNoErrorTitle = "accountViewGasNoErrorTitle";
        public const string AccountViewGasNoErrorMsg = "accountViewGasNoErrorMsg";
        public const string AccountViewGasNoErrorOK = "accountViewGasNoErrorOK";
        public const string AccountViewNoUsageForThisAccountTxt = "accountViewNoUsageForThisAccountTxt";
        /// <summary>
        /// Charge category labels, covering supply and delivery for electric and gas, taxes and
        /// other.
        /// </summary>
        public const string AccountViewElectricSupplyTxt = "accountViewElectricSupplyTxt";
        public const string AccountViewElectricDeliveryTxt = "accountViewElectricDeliveryTxt";
        public const string AccountViewGasSupplyTxt = "accountViewGasSupplyTxt";
        public const string AccountViewGasDeliveryTxt = "accountViewGasDeliveryTxt";
        public const string AccountViewTaxesTxt = "accountViewTaxesTxt";
        public const string AccountViewOtherTxt = "accountViewOtherTxt";
        /// <summary>
        /// Column labels (type, details, status, amount) followed by a general error alert made of
        /// title, message and OK.
        /// </summary>
        public const string AccountViewTypeTxt = "accountViewTypeTxt";
        public const string AccountViewDetailsTxt = "accountViewDetailsTxt";
        public const string AccountViewStatusTxt = "accountViewStatusTxt";
        public const string AccountViewAmountTxt = "accountViewAmountTxt";
        public const string AccountViewErrorTitle = "accountViewErrorTitle";
        public const string AccountViewErrorMsg = "accountViewErrorMsg";
        public const string AccountViewErrorOK = "accountViewErrorOK";

        #endregion

        #region Account Usage ViewModel Translation key

        /// <summary>
        /// Usage screen keys: titles for the electric and gas tabs, meter and cost labels, four
        /// table column headers, chart axis labels, an empty message and a tooltip connector.
        /// </summary>
        public const string AccountUsageViewTitle = "accountUsageViewTitle";
        public const string AccountUsageViewElectricTitle = "accountUsageViewElectricTitle";
        public const string AccountUsageViewGasTitle = "accountUsageViewGasTitle";
        public const string AccountUsageViewMeterNumberTxt = "accountUsageViewMeterNumberTxt";
        public const string AccountUsageViewEstimatedTxt = "accountUsageViewEstimatedTxt";
        public const string AccountUsageViewActualTxt = "accountUsageViewActualTxt";
        public const string AccountUsageViewCostTxt = "accountUsageViewCostTxt";
        public const string AccountUsageViewNextMeterReadDateTxt = "accountUsageViewNextMeterReadDateTxt";
        /// <summary>
        /// The column header names and values use "Coloum" as written, for example
        /// "accountUsageViewBillDateColoumTxt".
        /// </summary>
        public const string AccountUsageViewBillDateColoumTxt = "accountUsageViewBillDateColoumTxt";
        public const string AccountUsageViewMonthsColoumTxt = "accountUsageViewMonthsColoumTxt";
        public const string AccountUsageViewUsageColoumTxt = "accountUsageViewUsageColoumTxt";
        public const string AccountUsageViewBillCostColoumTxt = "accountUsageViewBillCostColoumTxt";
        /// <summary>
        /// Y-axis labels: one for cost and separate ones for electric and gas usage.
        /// </summary>
        public const string AccountUsageViewYAxisCostTxt = "accountUsageViewYAxisCostTxt";
        public const string AccountUsageViewYAxisElectricUsageTxt = "accountUsageViewYAxisElectricUsageTxt";
        public const string AccountUsageViewYAxisGasUsageTxt = "accountUsageViewYAxisGasUsageTxt";
        public const string AccountUsageViewNoUsageMsg = "accountUsageViewNoUsageMsg";
        public const string AccountUsageViewTooltipTo = "accountUsageViewTooltipTo";

        #endregion

        #region Account BudgetBillingDetailsViewModel Translation key

        /// <summary>
        /// Budget billing keys: a title and five amount labels (adjustment month, monthly amount,
        /// total charges, total payments, balance).
        /// </summary>
        public const string AccountBudgetBillingDetailsViewTitle = "accountBudgetBillingDetailsViewTitle";
        public const string AccountBudgetBillingDetailsViewAdjustmentMonthTxt = "accountBudgetBillingDetailsViewAdjustmentMonthTxt";
        public const string AccountBudgetBillingDetailsViewMonthlyAmountTxt = "accountBudgetBillingDetailsViewMonthlyAmountTxt";
        public const string AccountBudgetBillingDetailsViewTotalChargesTxt = "accountBudgetBillingDetailsViewTotalChargesTxt";
        public const string AccountBudgetBillingDetailsViewTotalPaymentsTxt = "accountBudgetBillingDetailsViewTotalPaymentsTxt";
        public const string AccountBudgetBillingDetailsViewBalanceTxt = "accountBudgetBillingDetailsViewBalanceTxt";
        #endregion

        #region AccountMeterReadTermAndConditionView Translation key

        /// <summary>
        /// Meter reading terms keys: two message parts, an agree button, thank-you and success
        /// labels, a close button and a title.
        /// </summary>
        public const string AccountMeterReadTermAndConditionViewMsg1 = "accountMeterReadTermAndConditionViewMsg1";
        public const string AccountMeterReadTermAndConditionViewMsg2 = "accountMeterReadTermAndConditionViewMsg2";
        public const string AccountMeterReadTermAndConditionViewAgreeBtn = "accountMeterReadTermAndConditionViewAgreeBtn";
        public const string AccountMeterReadTermAndConditionViewThankYouLbl = "accountMeterReadTermAndConditionViewThankYouLbl";
        public const string AccountMeterReadTermAndConditionViewSuccessLbl = "accountMeterReadTermAndConditionViewSuccessLbl";
        public const string AccountMeterReadTermAndConditionViewCloseBtn = "accountMeterReadTermAndConditionViewCloseBtn";
        public const string AccountMeterReadTermAndConditionViewTitle = "accountMeterReadTermAndConditionViewTitle";

        /// <summary>
        /// The terms error alert has a title, an OK button and a message split into two keys,
        /// ErrorMsg1 and ErrorMsg2.
        /// </summary>
        public const string AccountMeterReadTermAndConditionViewErrorTitle = "accountMeterReadTermAndConditionViewErrorTitle";
        public const string AccountMeterReadTermAndConditionViewErrorOK = "accountMeterReadTermAndConditionViewErrorOK";
        public const string AccountMeterReadTermAndConditionViewErrorMsg1 = "accountMeterReadTermAndConditionViewErrorMsg1";
        public const string AccountMeterReadTermAndConditionViewErrorMsg2 = "accountMeterReadTermAndConditionViewErrorMsg2";
        #endregion

        #region AccountNotificationView Translation key

        /// <summary>
        /// AccountNotificationViewTitle and AccountNotificationViewTitle1 are separate strings that
        /// differ only by the trailing digit.
        /// </summary>
        public const string AccountNotificationViewTitle = "accountNotificationViewTitle";
        public const string AccountNotificationViewTitle1 = "accountNotificationViewTitle1";

        /// <summary>
        /// Error alert for the notification view: a title, OK and message.
        /// </summary>
        public const string AccountNotificationViewErrorTitle = "accountNotificationViewErrorTitle";
        public const string AccountNotificationViewErrorOK = "accountNotificationViewErrorOK";
        public const string AccountNotificationViewErrorMsg = "accountNotificationViewErrorMsg";

        #endregion

        #region Account Outage View Translation key

        /// <summary>
        /// Two error message keys for the account outage view, separate from the
        /// AccountOutageViewTitle key declared earlier.
        /// </summary>
        public const string AccountOutageViewErrorMsg1 = "accountOutageViewErrorMsg1";
        public const string AccountOutageViewErrorMsg2 = "accountOutageViewErrorMsg2";


        #endregion

        #region Account PayByCheck ConfirmationView Translation key

        /// <summary>
        /// The pay-by-check confirmation text is split into four numbered message keys plus a
        /// title. "accountPayByCheckConfirmationView" + "Msg" + 3 equals the third constant.
        /// </summary>
        public const string AccountPayByCheckConfirmationViewMsg1 = "accountPayByCheckConfirmationViewMsg1";
        public const string AccountPayByCheckConfirmationViewMsg2 = "accountPayByCheckConfirmationViewMsg2";
        public const string AccountPayByCheckConfirmationViewMsg3 = "accountPayByCheckConfirmationViewMsg3";
        public const string AccountPayByCheckConfirmationViewMsg4 = "accountPayByCheckConfirmationViewMsg4";
        public const string AccountPayByCheckConfirmationViewTitle = "accountPayByCheckConfirmationViewTitle";

        #endregion

        #region Account PaymentAgreementDetailsView Translation key
        /// <summary>
        /// Payment agreement detail labels: a title, the offered and signed dates, amount owed,
        /// number of payments, next and due dates, status, and amounts due and paid.
        /// </summary>
        public const string AccountPaymentAgreementDetailsViewTitle = "accountPaymentAgreementDetailsViewTitle";
        public const string AccountPaymentAgreementDetailsViewDateOfferedTxt = "accountPaymentAgreementDetailsViewDateOfferedTxt";
        public const string AccountPaymentAgreementDetailsViewDateSignedTxt = "accountPaymentAgreementDetailsViewDateSignedTxt";
        public const string AccountPaymentAgreementDetailsViewAmountOwedTxt = "accountPaymentAgreementDetailsViewAmountOwedTxt";
        public const string AccountPaymentAgreementDetailsViewNumberPaymentsTxt = "accountPaymentAgreementDetailsViewNumberPaymentsTxt";
        public const string AccountPaymentAgreementDetailsViewDateofNextTxt = "accountPaymentAgreementDetailsViewDateofNextTxt";
        public const string AccountPaymentAgreementDetailsViewDateDueTxt = "accountPaymentAgreementDetailsViewDateDueTxt";
        public const string AccountPaymentAgreementDetailsViewStatusTxt = "accountPaymentAgreementDetailsViewStatusTxt";
        public const string AccountPaymentAgreementDetailsViewAmountDueTxt = "accountPaymentAgreementDetailsViewAmountDueTxt";
        public const string AccountPaymentAgreementDetailsViewAmountPaidTxt = "accountPaymentAgreementDetailsViewAmountPaidTxt";

        #endregion

        #region Account Settings View Translation key

        /// <summary>
        /// Account settings form labels: phone number, two address lines, city, state, zip and the
        /// update action.
        /// </summary>
        public const string AccountSettingsViewPhoneNumberTxt = "accountSettingsViewPhoneNumberTxt";
        public const string AccountSettingsViewAddressLine1Txt = "accountSettingsViewAddressLine1Txt";
        public const string AccountSettingsViewAddressLine2Txt = "accountSettingsViewAddressLine2Txt";
        public const string AccountSettingsViewCityTxt = "accountSettingsViewCityTxt";
        public const string AccountSettingsViewUpdateTxt = "accountSettingsViewUpdateTxt";
        public const string AccountSettingsViewStateTxt = "accountSettingsViewStateTxt";
        public const string AccountSettingsViewZipTxt = "accountSettingsViewZipTxt";
        #endregion

        #region Contact Chat View Translation key
        /// <summary>
        /// Contact chat keys. The first one's name and value keep an uppercase CHAT in the middle:
        /// "contactChatViewCHATTxt".
        /// </summary>
        public const string ContactChatViewCHATTxt = "contactChatViewCHATTxt";
        public const string ContactChatViewAvailableHoursTxt = "contactChatViewAvailableHoursTxt";
        public const string ContactChatViewMessageTxt = "contactChatViewMessageTxt";
        public const string ContactChatViewLearnMoreTxt = "contactChatViewLearnMoreTxt";
        #endregion

        #region Select Find Account View Translation key
        /// <summary>
        /// Account selection keys: a title, an empty-list message and one key whose name has no Txt
        /// or Title suffix.
        /// </summary>
        public const string FindAccountSelectAccountViewTitle = "findAccountSelectAccountViewTitle";
        public const string FindAccountSelectAccountViewNoAccountMsg = "findAccountSelectAccountViewNoAccountMsg";
        /// <summary>
        /// Its value is "nonUserAccountAssociationView", following the same lowercase-first pattern
        /// despite the missing suffix.
        /// </summary>
        public const string NonUserAccountAssociationView = "nonUserAccountAssociationView";

        #endregion

        #region  value
        /// <summary>
        /// Status text key for a closed account, in a region labeled only "value".
        /// </summary>
        public const string AccountClosedStatusText = "accountClosedStatusText";

        #endregion

        #region Key value to retrieve special programs
        /// <summary>
        /// Despite "Enum" in their names, these are plain string constants like the rest of the
        /// class, and the class holds no conversion from any enum value to them. Acronyms stay as
        /// written in the values, for example "specialProgramEnumSupplementalSecurityIncomeSSI".
        /// </summary>
        public const string SpecialProgramEnumDepartmentofSocialServicesDSS = "specialProgramEnumDepartmentofSocialServicesDSS";
        public const string SpecialProgramEnumElderlyBlindandDisabledEBD = "specialProgramEnumElderlyBlindandDisabledEBD";
        public const string SpecialProgramEnumExtraSecurityPlanESP = "specialProgramEnumExtraSecurityPlanESP";
        /// <summary>
        /// The contributor and recipient keys spell Neighbour and Neighbor differently, and the
        /// values keep those spellings, so the two prefixes do not match letter for letter.
        /// </summary>
        public const string SpecialProgramEnumGoodNeighbourFundContributorGNFC = "specialProgramEnumGoodNeighbourFundContributorGNFC";
        public const string SpecialProgramEnumGoodNeighborFundRecipientGNFR = "specialProgramEnumGoodNeighborFundRecipientGNFR";
        public const string SpecialProgramEnumHomeEnergyAssistanceProgramHEAP = "specialProgramEnumHomeEnergyAssistanceProgramHEAP";
        public const string SpecialProgramEnumLowIncomeBillDiscountProgramLIBDP = "specialProgramEnumLowIncomeBillDiscountProgramLIBDP";
        public const string SpecialProgramEnumLifeSupportEquipmentLSE = "specialProgramEnumLifeSupportEquipmentLSE";
        public const string SpecialProgramEnumMedicalOrHospitalizationNote = "specialProgramEnumMedicalOrHospitalizationNote";
        public const string SpecialProgramEnumPublicAssistance = "specialProgramEnumPublicAssistance";
        public const string SpecialProgramEnumSelfAttest = "specialProgramEnumSelfAttest";
        public const string SpecialProgramEnumSupplementalSecurityIncomeSSI = "specialProgramEnumSupplementalSecurityIncomeSSI";
        public const string SpecialProgramEnumSpecialCode = "specialProgramEnumSpecialCode";
        public const string SpecialProgramEnumVeteranOrActiveMilitary = "specialProgramEnumVeteranOrActiveMilitary";
        /// <summary>
        /// UnknownValue gives a key for a program value with no named entry in this list.
        /// </summary>
        public const string SpecialProgramEnumUnknownValue = "specialProgramEnumUnknownValue";
        #endregion

        #region Account Info View Translation key
        /// <summary>
        /// Connection error alert for the account info view: three keys, title, message and OK, the
        /// same shape as the other alert sets in this class.
        /// </summary>
        public const string AccountInfoViewConnectionErrorAlertTitle = "accountInfoViewConnectionErrorAlertTitle";
        public const string AccountInfoViewConnectionErrorAlertMsg = "accountInfoViewConnectionErrorAlertMsg";
        public const string AccountInfoViewConnectionErrorAlertOK = "accountInfoViewConnectionErrorAlertOK";
        #endregion

    }
}
