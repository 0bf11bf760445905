/*
 * Holds one set of display strings as a flat bag of string auto-properties, and nothing else: no
 * member reads, formats, checks or defaults a value. The only constructor takes one string
 * argument per property and copies each argument into the property with the same name, so an
 * instance is fully populated as soon as it is built. Heading comments split the entries by
 * screen, and the constructor body follows roughly the same grouping. The parameter order departs
 * from the declaration order in several places, and one parameter name differs from its property;
 * both are noted below. Every property has a public setter, so any holder of the object can
 * overwrite an entry later.
 */
namespace ZaldaNo.Api.Models.Content
{
    /// <summary>
    /// This is the class's only constructor, and it takes parameters, so C# generates no
    /// parameterless one: new MobileLanguageContent() does not compile. Because no parameter has a
    /// default value, every construction must supply every argument. A null or empty string is
    /// stored exactly as given, and no fallback text is substituted anywhere in the class.
    /// </summary>
    public class MobileLanguageContent
    {
        /// <summary>
        /// This is the first positional constructor argument; count from here when lining up a
        /// positional call. The getter returns exactly what was last stored, so a null passed in
        /// stays null until someone assigns through the public setter.
        /// </summary>
        public string LoginviewEmailHint { get; set; }

        /// <summary>
        /// This is the second argument. LoginViewEmailText and LoginViewEmailHintText, declared
        /// further down with a capital V, are separate properties filled from the 14th and 15th
        /// arguments. Writing this entry leaves them unchanged, so code that reads one of those
        /// names sees its own value.
        /// </summary>
        public string LoginviewEmailError { get; set; }

        /// <summary>
        /// This is the third argument. The capital-V LoginViewPasswordText, the 16th argument, is a
        /// different slot. Both are plain strings, so swapping the two arguments compiles without
        /// complaint and only shows up as the wrong wording at run time.
        /// </summary>
        public string LoginviewPasswordHint { get; set; }

        /// <summary>
        /// This is the fourth argument. The lower-case "view" and the run-together "Rememberme"
        /// must be spelled exactly the same in the parameter and in the assignment, because the
        /// constructor body pairs each parameter with its property only through the identical name.
        /// </summary>
        public string LoginviewRemembermeRadioText { get; set; }

        /// <summary>
        /// This is the fifth argument. It has no code-level link to LoginViewSignInText (the 11th
        /// argument) or to the sign-in entries of the help, main and guest pages passed much later.
        /// Each has its own parameter, so changing one wording touches only that slot.
        /// </summary>
        public string LoginviewSigninbuttonText { get; set; }

        /// <summary>
        /// This is the sixth argument. It is the last entry in the opening run where the
        /// constructor order matches the declaration order; after the seventh argument the two
        /// orders diverge within the login block.
        /// </summary>
        public string LoginviewContinueAsGuestText { get; set; }

        /// <summary>
        /// This is the seventh argument, and the declaration order breaks right after it. The next
        /// parameter is LoginviewInvalidLoginMessage, which is declared only after the whole
        /// capital-V LoginView run, so a positional caller cannot simply copy the property list
        /// from top to bottom.
        /// </summary>
        public string LoginviewForgotpasswordButton { get; set; }

        /// <summary>
        /// This property is declared eighth but passed ninth. The constructor takes
        /// LoginviewInvalidLoginMessage at position 8, this entry at 9 and
        /// LoginviewExpiredTokenDescription at 10, even though the description is declared after
        /// LoginViewFAQText. A value meant for position 8 that lands here raises no error; it just
        /// swaps the title and the message.
        /// </summary>
        public string LoginviewExpiredTokenTitle { get; set; }
        /// <summary>
        /// This is the 11th argument and the first of the capital-V LoginView entries, which run
        /// unbroken to LoginViewFAQText at 27. C# names are case-sensitive, so the "Loginview" and
        /// "LoginView" prefixes never collide. A new entry must repeat its chosen casing in all
        /// three places: the property, the parameter and the assignment.
        /// </summary>
        public string LoginViewSignInText { get; set; }
        /// <summary>
        /// This is the 12th argument. LoginViewOrText, ContactUsPageOrText, GuestViewOrText and
        /// AutoPayViewOrText are four independent properties, and a wording change to one does not
        /// carry over to the others.
        /// </summary>
        public string LoginViewOrText { get; set; }
        /// <summary>
        /// This is the 13th argument. It is a different slot from
        /// AccountRegistrationPageCreateButtonText, which is passed far later in the list, so the
        /// two can hold different wordings.
        /// </summary>
        public string LoginViewCreateAccountText { get; set; }
        /// <summary>
        /// This is the 14th argument, followed directly by LoginViewEmailHintText at 15. Here the
        /// parameter order matches the declaration order.
        /// </summary>
        public string LoginViewEmailText { get; set; }
        public string LoginViewEmailHintText { get; set; }
        public string LoginViewPasswordText { get; set; }
        /// <summary>
        /// This is the 17th argument. This entry and LoginViewFaceIDText (the 25th) spell "FaceID"
        /// with a capital D, while SettingPageFaceIdLabelText and the FaceIdAccess entries use
        /// "FaceId". Each spelling names a separate property.
        /// </summary>
        public string LoginViewFaceIDQuestionText { get; set; }
        public string LoginViewCancelText { get; set; }
        /// <summary>
        /// This is the 19th argument. SettingPageActionSheetYesText and AccountDetailsViewYesText
        /// are separate slots, so each screen's yes wording is set on its own.
        /// </summary>
        public string LoginViewYesText { get; set; }
        public string LoginViewBiometricsText { get; set; }
        /// <summary>
        /// This is the 21st argument. It sits between LoginViewBiometricsText (20th) and
        /// LoginViewErrorText (22nd) in both the declaration order and the parameter order.
        /// </summary>
        public string LoginViewPleaseLoginText { get; set; }
        /// <summary>
        /// This is the 22nd argument. It is separate from the alert entries
        /// LoginviewUnknownErrorAlertTitle and LoginviewInvalidLoginFailedAlertTitle, which are
        /// passed near the end of the parameter list.
        /// </summary>
        public string LoginViewErrorText { get; set; }
        /// <summary>
        /// This is the 23rd argument. It follows LoginViewErrorText directly in the parameter list.
        /// </summary>
        public string LoginViewBiometricErrorDescriptionText { get; set; }
        /// <summary>
        /// This is the 24th argument. Many views have their own acknowledgement entry, such as
        /// StartPageAppstoreErrorOK, AccountActivityViewOkText and PaymentLocationOkText. None of
        /// them falls back to this one, because the class never copies one property into another.
        /// </summary>
        public string LoginViewOkText { get; set; }
        public string LoginViewFaceIDText { get; set; }
        /// <summary>
        /// This is the 26th argument, next to LoginViewFAQText at 27. Neither is connected to
        /// HelpPageTitleText, which has its own parameter much later.
        /// </summary>
        public string LoginViewHelpText { get; set; }
        /// <summary>
        /// This is the 27th argument and the last login entry in the parameter list. The 28th
        /// argument is GuestviewSigninButton, even though LoginviewExpiredTokenDescription and
        /// LoginviewInvalidLoginMessage are declared between this entry and it.
        /// </summary>
        public string LoginViewFAQText { get; set; }
        /// <summary>
        /// This property is declared after the capital-V run but is taken as the 10th argument,
        /// directly after LoginviewExpiredTokenTitle. A positional caller must follow the parameter
        /// list, not where this property sits in the class.
        /// </summary>
        public string LoginviewExpiredTokenDescription { get; set; }

        /// <summary>
        /// This is taken as the 8th argument, ahead of both expired-token entries. It is separate
        /// from LoginviewInvalidLoginFailedAlertTitle, Msg and OK, which are declared under the
        /// error alert heading and passed much later.
        /// </summary>
        public string LoginviewInvalidLoginMessage { get; set; }

        //GuestView
        public string GuestviewSigninButton { get; set; }

        /// <summary>
        /// This is the 29th argument; GuestviewSigninButton at 28 opens the guest run. These
        /// lower-case Guestview entries are separate from the GuestView-, Guest- and View-prefixed
        /// entries declared near the end of the class, so both sets have to be supplied.
        /// </summary>
        public string GuestviewPaymentButton { get; set; }

        /// <summary>
        /// This is the 30th argument. GuestViewOutageText and ViewOutageText, passed near the end
        /// of the list, are different slots with their own values.
        /// </summary>
        public string GuestviewOutageButton { get; set; }

        /// <summary>
        /// This is the 31st argument. It is followed by GuestviewContactusButton at 32 and
        /// GuestviewSettingsButton at 33, in the same order as declared here.
        /// </summary>
        public string GuestviewEnterreadingButton { get; set; }

        /// <summary>
        /// This is the 32nd argument. GuestContactUsText and ViewContactUsText are separate
        /// properties passed near the end of the list.
        /// </summary>
        public string GuestviewContactusButton { get; set; }

        /// <summary>
        /// This is the 33rd argument and the last guest button in this run. The settings run starts
        /// at 34 with SettingsviewAppsettingsText, which is separate from ApplicationSettingsTitle
        /// passed much later.
        /// </summary>
        public string GuestviewSettingsButton { get; set; }

        //SettingsView
        public string SettingsviewAppsettingsText { get; set; }

        /// <summary>
        /// This is the 35th argument. The parameter uses the same "Deatils" spelling, and the
        /// assignment depends on the two names matching exactly. Renaming only the property would
        /// leave the assignment pointing at a member that no longer exists, which fails to compile.
        /// </summary>
        public string SettingsviewAppsettingsDeatils { get; set; }

        /// <summary>
        /// This is the 36th argument. It comes just before the two entries whose parameter order is
        /// swapped relative to their declarations.
        /// </summary>
        public string SettingsviewPrivacyButton { get; set; }
        /// <summary>
        /// This property is declared before ReviewAppButtonText but passed after it. The
        /// constructor takes SettingsviewPrivacyButton at 36, ReviewAppButtonText at 37 and this
        /// entry at 38. A caller that follows the declaration order would put the terms text into
        /// ReviewAppButtonText and the review text here.
        /// </summary>
        public string SettingsViewTermsAndConditionButton { get; set; }
        /// <summary>
        /// This is the 37th argument, one position ahead of SettingsViewTermsAndConditionButton
        /// even though it is declared after it. It has no view prefix, but the parameter list still
        /// keeps it inside the settings run.
        /// </summary>
        public string ReviewAppButtonText { get; set; }

        /// <summary>
        /// This is the 39th argument. Its prefix is SettingPage rather than Settingsview, but it
        /// belongs to the same settings run of parameters and is followed by
        /// SettingPageActionSheetYesText at 40.
        /// </summary>
        public string SettingPageActionSheetTitleText { get; set; }

        public string SettingPageActionSheetYesText { get; set; }

        /// <summary>
        /// This is the 41st argument and the last settings entry before PrivacypolicyviewTitle at
        /// 42. The property and the parameter share the "Lanaguage" spelling.
        /// </summary>
        public string SettingsviewApplicationLanaguage { get; set; }

        //PrivacyPolicyView
        public string PrivacypolicyviewTitle { get; set; }


        //ForgotpasswordView
        public string ForgotpasswordviewTitle { get; set; }

        /// <summary>
        /// This is the 44th argument; ForgotpasswordviewTitle takes the 43rd. The forgot-password
        /// run then continues through position 47 in the order declared here.
        /// </summary>
        public string ForgotpasswordviewEmailHint { get; set; }

        /// <summary>
        /// This is the 45th argument. Its lower-case "message" ending differs from
        /// ForgotpasswordviewMessage at 46; the two are distinct properties and must not be
        /// confused when passing arguments by position.
        /// </summary>
        public string ForgotpasswordviewEmailErrormessage { get; set; }

        public string ForgotpasswordviewMessage { get; set; }

        /// <summary>
        /// This is the 47th argument and closes the forgot-password run. PasswordResetButtonText
        /// and the ForgetPassword entries (spelled "Forget") declared later are separate properties
        /// passed much further along.
        /// </summary>
        public string ForgotpasswordviewSubmitButton { get; set; }

        //ContactUsView
        public string ContactViewEmailTitle { get; set; }

        /// <summary>
        /// This is the 49th argument; ContactViewEmailTitle is the 48th and ContactViewMailTitle
        /// the 50th. These titles are separate from the ContactUsPage accordion titles, whose
        /// parameters start at 86.
        /// </summary>
        public string ContactViewPhoneTitle { get; set; }

        public string ContactViewMailTitle { get; set; }

        //Language Selection Page
        public string LanguageSelectionViewHeading { get; set; }

        /// <summary>
        /// This is the 52nd argument; LanguageSelectionViewHeading is the 51st. The three radio
        /// labels follow at 53, 54 and 55.
        /// </summary>
        public string LanguageSelectionViewContinueButton { get; set; }

        public string LanguageSelectionViewRadioEnglish { get; set; }

        /// <summary>
        /// This is the 54th argument. An instance holds one string per entry and has no
        /// per-language key, so another language's texts need another instance. The English,
        /// Spanish and automatic labels are simply three more entries in whichever instance is
        /// built.
        /// </summary>
        public string LanguageSelectionViewRadioSpanish { get; set; }

        /// <summary>
        /// This is the 55th argument and the last language-selection entry.
        /// StartPageServiceConnectionErrorMessage follows at 56.
        /// </summary>
        public string LanguageSelectionViewRadioAutomatic { get; set; }

        //StartPage
        public string StartPageServiceConnectionErrorMessage { get; set; }

        /// <summary>
        /// This is the 57th argument, after StartPageServiceConnectionErrorMessage at 56. The
        /// appstore title, message and OK entries take positions 57, 58 and 59 in that order.
        /// </summary>
        public string StartPageAppstoreErrorTitle { get; set; }

        public string StartPageAppstoreErrorMessage { get; set; }

        public string StartPageAppstoreErrorOK { get; set; }

        //ContactPhoneView

        public string ContactPhoneViewEmergencyNumbers { get; set; }

        /// <summary>
        /// This is the 61st argument; ContactPhoneViewEmergencyNumbers takes the 60th. The
        /// contact-phone run continues through position 69 in the order declared here.
        /// </summary>
        public string ContactPhoneViewEmergencyTime { get; set; }

        public string ContactPhoneViewElectricInterruption { get; set; }

        /// <summary>
        /// This is the 63rd argument, directly followed by ContactPhoneViewTollLocalText at 64.
        /// They are two independent strings, with no shared number or format between them.
        /// </summary>
        public string ContactPhoneViewTollFreeText { get; set; }

        public string ContactPhoneViewTollLocalText { get; set; }

        /// <summary>
        /// This is the 65th argument. Like every entry, it is an opaque string; nothing in the
        /// class parses hours or checks what the text looks like.
        /// </summary>
        public string ContactPhoneViewHours { get; set; }

        public string ContactPhoneViewTddTty { get; set; }

        public string ContactPhoneViewNaturalGas { get; set; }

        /// <summary>
        /// This is the 68th argument; its description partner follows at 69. Agent-callback entries
        /// begin at 70.
        /// </summary>
        public string ContactPhoneViewCustomerContactText { get; set; }

        public string ContactPhoneViewCustomerContactDescription { get; set; }

        /// <summary>
        /// This is the 70th argument. It is spelled "Callback", while the four entries after it use
        /// "CallBack". The parameters copy each spelling exactly, and CallBackRequestPageTitle at
        /// 75 closes the run.
        /// </summary>
        public string AgentCallbackTitle { get; set; }

        /// <summary>
        /// This is the 71st argument; AgentCallBackSecondDescription is the 72nd. Swapping them by
        /// position silently swaps the two paragraphs.
        /// </summary>
        public string AgentCallBackFirstDescription { get; set; }
        public string AgentCallBackSecondDescription { get; set; }
        public string AgentCallBackButtonText { get; set; }
        public string AgentCallBackNotAvailableText { get; set; }

        /// <summary>
        /// This is the 75th argument. It is followed by LiveChatPageTitle at 76 and then by the
        /// mailing-address run from 77.
        /// </summary>
        public string CallBackRequestPageTitle { get; set; }

        /// <summary>
        /// This is the 76th argument. It is separate from ContactUsPageLiveChatAccodianTitleText
        /// and from the ContactChatView entries, each of which has its own parameter.
        /// </summary>
        public string LiveChatPageTitle { get; set; }

        //MailingContactView
        public string ContactMailingViewOurMailingAddress { get; set; }

        /// <summary>
        /// This is the 78th argument. ContactMailingViewOurMailingAddress precedes it at 77, and
        /// the three numbered address lines take positions 78 to 80.
        /// </summary>
        public string ContactMailingViewOurMailingAddressLine1 { get; set; }

        public string ContactMailingViewOurMailingAddressLine2 { get; set; }

        public string ContactMailingViewOurMailingAddressLine3 { get; set; }

        /// <summary>
        /// This is the 81st argument. It sits between the address lines and the four location
        /// entries at 82 to 85.
        /// </summary>
        public string ContactMailingViewDescription { get; set; }

        /// <summary>
        /// This is the 82nd argument. The four Location entries are independent strings, not a
        /// list, so adding a fifth means adding a property, a parameter and an assignment.
        /// </summary>
        public string ContactMailingViewLocation1 { get; set; }

        public string ContactMailingViewLocation2 { get; set; }

        public string ContactMailingViewLocation3 { get; set; }

        public string ContactMailingViewLocation4 { get; set; }

        //ContactUsPage
        public string ContactUsPageEmergencyAccodianTitleText { get; set; }
        /// <summary>
        /// This is the 87th argument, after the emergency title at 86 and before email at 88 and
        /// mail at 89. The constructor body assigns these in a different sequence (emergency,
        /// email, mail, phone). That has no effect, because each assignment targets a property by
        /// name; only the parameter order matters to callers.
        /// </summary>
        public string ContactUsPagePhoneAccodianTitleText { get; set; }
        public string ContactUsPageEmailAccodianTitleText { get; set; }
        public string ContactUsPageMailAccodianTitleText { get; set; }
        /// <summary>
        /// This is the 90th argument, followed by the social-media accordion title at 91. All six
        /// accordion titles take consecutive positions from 86 to 91.
        /// </summary>
        public string ContactUsPageLiveChatAccodianTitleText { get; set; }
        public string ContactUsPageSocialMediaAccodianTitleText { get; set; }
        /// <summary>
        /// This is the 92nd argument. It has no ContactUsPage prefix, but the parameter list places
        /// it among the ContactUsPage entries, straight after the social-media title.
        /// </summary>
        public string ConnectWithUsText { get; set; }
        public string ContactUsPageLiveChatAvailabilityScheduleText { get; set; }
        /// <summary>
        /// This is the 94th argument. The four live-chat entries at 93 to 96 are separate strings;
        /// availability, the button label and the not-available text are never combined here.
        /// </summary>
        public string ContactUsPageLiveChatAvailableText { get; set; }
        public string ContactUsPageLiveChatButtonText { get; set; }
        public string ContactUsPageLiveChatNotAvailableText { get; set; }
        /// <summary>
        /// This is the 97th argument, placed after the four live-chat entries rather than at the
        /// head of the block, even though its name marks it as the page title.
        /// </summary>
        public string ContactUsPageTitleText { get; set; }
        /// <summary>
        /// This is the 98th argument and one of the four separate "Or" entries in the class.
        /// ContactUsPageDialText follows at 99.
        /// </summary>
        public string ContactUsPageOrText { get; set; }
        public string ContactUsPageDialText { get; set; }
        public string ContactUsPageOutageText { get; set; }
        public string ContactUsPageReportOutageText { get; set; }
        /// <summary>
        /// This is the 102nd argument. ContactUsPagePopUpHoliadyScheduleText, the 126th argument,
        /// is a different entry despite the similar name, and the "Holiady" spelling belongs only
        /// to that one.
        /// </summary>
        public string ContactUsPageHolidayScheduleText { get; set; }
        public string ContactUsPageSpeachImpairedText { get; set; }
        public string ContactUsPageCorporateDirectoryText { get; set; }
        public string ContactUsPageMeterTamperingText { get; set; }
        /// <summary>
        /// This is the 106th argument and the last ContactUsPage link entry before the pop-up run,
        /// which starts at 107.
        /// </summary>
        public string ContactUsPageUDigText { get; set; }

        /// <summary>
        /// This is the 107th argument. It opens the pop-up run of month and holiday entries, which
        /// continues to ContactUsPagePopUpMLKText at 128.
        /// </summary>
        public string ContactUsPagePopUpTitleText { get; set; }
        /// <summary>
        /// This is the 108th argument. Month entries exist only for January, February, April, May,
        /// July, September, November and December, passed at positions 108 to 115. Any other month
        /// has no slot here, so covering one means adding a property, a parameter and an
        /// assignment.
        /// </summary>
        public string ContactUsPagePopUpJanText { get; set; }
        public string ContactUsPagePopUpFebText { get; set; }
        public string ContactUsPagePopUpAprilText { get; set; }
        public string ContactUsPagePopUpMayText { get; set; }
        public string ContactUsPagePopUpJulyText { get; set; }
        public string ContactUsPagePopUpSeptText { get; set; }
        public string ContactUsPagePopUpNovText { get; set; }
        public string ContactUsPagePopUpDecText { get; set; }
        /// <summary>
        /// This is the 116th argument and the first named holiday. The named holidays run from 116
        /// through ContactUsPagePopUpChristmasDayText at 125.
        /// </summary>
        public string ContactUsPagePopUpNewYearText { get; set; }
        public string ContactUsPagePopUpPresidentDayText { get; set; }
        public string ContactUsPagePopUpGoodFridayText { get; set; }
        public string ContactUsPagePopUpMemorialText { get; set; }
        /// <summary>
        /// This is the 120th argument. It sits in the middle of the holiday run, between the
        /// memorial entry at 119 and the labor-day entry at 121.
        /// </summary>
        public string ContactUsPagePopUpIndependenceDayText { get; set; }
        public string ContactUsPagePopUpLaborDayText { get; set; }
        public string ContactUsPagePopUpThanksgivingText { get; set; }
        public string ContactUsPagePopUpDayAfterThanksgivingText { get; set; }
        public string ContactUsPagePopUpChristmasEveText { get; set; }
        public string ContactUsPagePopUpChristmasDayText { get; set; }
        /// <summary>
        /// This is the 126th argument. It is separate from ContactUsPageHolidayScheduleText at 102,
        /// so the page link and the pop-up heading can carry different wordings.
        /// </summary>
        public string ContactUsPagePopUpHoliadyScheduleText { get; set; }
        public string ContactUsPagePopUpEmergencyText { get; set; }
        /// <summary>
        /// This is the 128th argument. Although it names a holiday, it is declared and passed after
        /// the emergency entry at 127, not with the other holidays at 116 to 125, so a positional
        /// caller must follow the parameter list.
        /// </summary>
        public string ContactUsPagePopUpMLKText { get; set; }
        /// <summary>
        /// This is the 129th argument. The VOC description at 130 and ContactUsPageLearnMoreText at
        /// 131 complete the contact-us block.
        /// </summary>
        public string ContactUsPageVOCTitleText { get; set; }
        public string ContactUsPageVOCDescriptionText { get; set; }
        /// <summary>
        /// This is the 131st argument. The next five parameters, 132 to 136, are single titles for
        /// account outage, outage map, outage summary, pay by check and payment locations. Their
        /// properties are declared one per heading below, apart from the later entries that share
        /// those prefixes.
        /// </summary>
        public string ContactUsPageLearnMoreText { get; set; }

        //AccountOutageView
        public string AccountOutageViewTitle { get; set; }

        //OutageMapView
        public string OutageMapViewTitle { get; set; }


        //OutageSummaryView
        public string OutageSummaryViewTitle { get; set; }


        //AccountPayByCheckView 
        public string AccountPayByCheckViewTitle { get; set; }

        //PaymentLocationsView
        public string PaymentLocationsViewTitle { get; set; }

        //OutageView
        public string OutageViewFindAccountToCheckButton { get; set; }

        /// <summary>
        /// This is the 138th argument; OutageViewFindAccountToCheckButton is the 137th. The
        /// OutageView run continues to position 163 in the order declared here.
        /// </summary>
        public string OutageViewPleaseFindToContinueText { get; set; }

        public string OutageViewNoActiveOutageAtText { get; set; }

        public string OutageViewWePredictOutageAtText { get; set; }

        /// <summary>
        /// This is the 141st argument. It follows the no-active-outage entry at 139 and the
        /// predicted-outage entry at 140; each is a separate string and none is derived from
        /// another.
        /// </summary>
        public string OutageViewOutageReportedAtText { get; set; }

        public string OutageViewReportOutageThisLocationText { get; set; }

        /// <summary>
        /// This is the 143rd argument. The report and confirm location texts are at 142 and 143,
        /// while the matching buttons come later at 151 and 152.
        /// </summary>
        public string OutageViewConfirmOutageThisLocationText { get; set; }
        public string OutageViewIsText { get; set; }
        public string OutageViewTheBestNumberText { get; set; }
        public string OutageViewEnterAlternativeNumberText { get; set; }
        /// <summary>
        /// This is the 147th argument, followed by the alternative-number error message at 148.
        /// Both are held as text only, and nothing here checks phone numbers.
        /// </summary>
        public string OutageViewAlternativeNumberHint { get; set; }
        public string OutageViewAlternativeNumberErrorMessage { get; set; }
        public string OutageViewDonotCallText { get; set; }
        public string OutageViewYouWillReceiveCallText { get; set; }
        public string OutageViewReportOutageButton { get; set; }
        public string OutageViewConfirmOutageButton { get; set; }
        /// <summary>
        /// This is the 153rd argument. OutageEtrText and OutageSummaryViewETRTxt are separate
        /// properties filled elsewhere in the list, so each outage screen has its own ETR wording.
        /// </summary>
        public string OutageViewEtrText { get; set; }
        /// <summary>
        /// This is the 154th argument. It is separate from OutageSummaryViewPendingTxt, which is
        /// passed much later.
        /// </summary>
        public string OutageViewPendingText { get; set; }
        public string OutageViewStatusText { get; set; }
        public string OutageViewNotesText { get; set; }
        public string OutageViewNA { get; set; }
        /// <summary>
        /// The yes and no toggles are the 158th and 159th arguments, in that order. Swapping them
        /// compiles, because both are strings.
        /// </summary>
        public string OutageViewYesToggle { get; set; }
        public string OutageViewNoToggle { get; set; }

        public string OutageViewCallQuestionText { get; set; }
        /// <summary>
        /// This is the 161st argument. The call question at 160 comes before it, and the
        /// yes-but-different entry at 162 follows it.
        /// </summary>
        public string OutageViewYesAtText { get; set; }

        public string OutageViewYesButDifferentText { get; set; }

        /// <summary>
        /// This is the 163rd argument and the last OutageView entry. OutageStatusViewTitleText
        /// follows at 164 and OutageLocationText at 165.
        /// </summary>
        public string OutageViewPhoneNumberText { get; set; }

        //OutageStatusView

        public string OutageStatusViewTitleText { get; set; }

        public string OutageLocationText { get; set; }
        /// <summary>
        /// This property is filled from the 166th constructor parameter, which is named
        /// OutageEtaText, not OutageEtrText. A caller using named arguments must therefore write
        /// OutageEtaText: to set this property. A search for the property name will not find the
        /// parameter.
        /// </summary>
        public string OutageEtrText { get; set; }

        //FindAccountView
        public string FindAccountViewTitle { get; set; }

        /// <summary>
        /// This is the 168th argument; FindAccountViewTitle is the 167th. The no-account alert (168
        /// to 170) and the no-account exception (171 to 173) are two parallel sets of title,
        /// description and button, with the same shape but separate values.
        /// </summary>
        public string FindAccountViewNoAccountAlertTitle { get; set; }

        public string FindAccountViewNoAccountAlertDescription { get; set; }

        public string FindAccountViewNoAccountAlertButton { get; set; }

        public string FindAccountViewNoAccountExceptionTitle { get; set; }

        public string FindAccountViewNoAccountExceptionDescription { get; set; }

        public string FindAccountViewNoAccountExceptionButton { get; set; }

        /// <summary>
        /// This is the 174th argument, followed by FindAccountViewSignInCreateButton at 175. The
        /// search accordions start at 176.
        /// </summary>
        public string FindAccountViewLoginForFullAccessText { get; set; }

        public string FindAccountViewSignInCreateButton { get; set; }

        /// <summary>
        /// This is the 176th argument. The three search accordions follow one pattern: phone (176
        /// to 183), account number (184 to 191) and email (192 to 199). Each pairs its own
        /// identifier field with a separate zip hint, help text and error, so the zip wording
        /// exists three times as unrelated properties.
        /// </summary>
        public string FindAccountViewAccordionPhoneTitle { get; set; }

        public string FindAccountViewPhoneHint { get; set; }

        public string FindAccountViewPhoneHelpText { get; set; }

        public string FindAccountViewPhoneErrorMessage { get; set; }

        /// <summary>
        /// This is the 180th argument. The zip entries of the phone search have no "Phone" in their
        /// names, while the account-number and email searches name their zip entries AccountZip and
        /// EmailZip.
        /// </summary>
        public string FindAccountViewZipHint { get; set; }

        public string FindAccountViewZipHelpText { get; set; }

        public string FindAccountViewZipErrorMessage { get; set; }

        /// <summary>
        /// This is the 183rd argument. The phone search button comes after its zip entries, and the
        /// parameter list keeps that same order.
        /// </summary>
        public string FindAccountViewPhoneSearchButton { get; set; }

        public string FindAccountViewAccordionAccountNumberTitle { get; set; }

        public string FindAccountViewAccountNumberHint { get; set; }

        public string FindAccountViewAccountNumberHelpText { get; set; }

        public string FindAccountViewAccountNumberErrorMessage { get; set; }

        public string FindAccountViewAccountZipHint { get; set; }

        public string FindAccountViewAccountZipHelpText { get; set; }

        public string FindAccountViewAccountZipErrorMessage { get; set; }

        /// <summary>
        /// This is the 191st argument and closes the account-number search. The email accordion
        /// title follows at 192.
        /// </summary>
        public string FindAccountViewAccountNumberButton { get; set; }

        public string FindAccountViewAccordionEmailTitle { get; set; }

        public string FindAccountViewEmailHint { get; set; }

        public string FindAccountViewEmailHelpText { get; set; }

        public string FindAccountViewEmailErrorMessage { get; set; }

        public string FindAccountViewEmailZipHint { get; set; }

        public string FindAccountViewEmailZipHelpText { get; set; }

        public string FindAccountViewEmailZipErrorMessage { get; set; }

        /// <summary>
        /// This is the 199th argument and the last FindAccountView entry before
        /// PaymentLocationsViewSearchBarHint at 200. Further FindAccount-named entries are declared
        /// and passed near the end of the class.
        /// </summary>
        public string FindAccountViewEmailButton { get; set; }

        //PaymentLocationsView

        public string PaymentLocationsViewSearchBarHint { get; set; }

        //HomePage
        public string HomePageManageTabText { get; set; }
        /// <summary>
        /// This is the 202nd argument. HomePageManageTabText is the 201st, and the home-page
        /// entries run to HomePageBackText at 206.
        /// </summary>
        public string HomePageMoreTabText { get; set; }
        public string HomePageOutagesTabText { get; set; }
        public string HomePagePaymentsTabText { get; set; }
        public string HomePageSignOutText { get; set; }
        /// <summary>
        /// This is the 206th argument. The next seven parameters, 207 to 213, are single titles
        /// whose properties are each declared under their own heading.
        /// </summary>
        public string HomePageBackText { get; set; }

        //PaymentLocationsListView

        public string PaymentLocationsListViewTitle { get; set; }

        //TermsAndConditionView

        public string TermsAndConditionsViewModelTitle { get; set; }

        //SwitchAccountView

        public string SwitchAccountViewTitle { get; set; }

        //ApplicationSettingsView

        public string ApplicationSettingsTitle { get; set; }

        //UserProfileView

        public string UserProfileViewTitle { get; set; }

        //AccountMeterReadView
        public string AccountMeterReadViewTitle { get; set; }

        //AccountNotificationView
        public string AccountNotificationViewTitle { get; set; }

        /// <summary>
        /// This is the 214th argument. It sits under the AccountNotificationView heading, but
        /// headings are plain comments and link nothing to a screen. The parameter list places it
        /// right after AccountNotificationViewTitle at 213.
        /// </summary>
        public string UserProfileViewCustomerNumberText { get; set; }

        public string UserProfileViewLogoutButton { get; set; }

        /// <summary>
        /// This is the 216th argument. AccountPayByCheckViewPleaseFindAccountTxt follows at 217 and
        /// begins the pay-by-check run.
        /// </summary>
        public string UserProfileRemoveAccountSuccessMessage { get; set; }

        //AccountPayByCheckView
        public string AccountPayByCheckViewPleaseFindAccountTxt { get; set; }

        /// <summary>
        /// This is the 218th argument. It is separate from AccountViewTotalDueTxt, so the
        /// pay-by-check and account screens can label the total differently.
        /// </summary>
        public string AccountPayByCheckViewTotalDueTxt { get; set; }

        public string AccountPayByCheckViewLateChargeFeeTxt { get; set; }

        /// <summary>
        /// AccountViewLastPaymentText and AccountViewMadeOnText, passed later, are the account-view
        /// counterparts of this entry and the next. They are filled independently, so updating one
        /// pair does not update the other.
        /// </summary>
        public string AccountPayByCheckViewLastPaymentOfTxt { get; set; }

        public string AccountPayByCheckViewMadeOnTxt { get; set; }

        public string AccountPayByCheckViewBankRoutingNumberHint { get; set; }

        /// <summary>
        /// This error message follows the routing-number hint directly in both the declaration and
        /// the parameter list. Like every entry, it is only text; no validation rule for a routing
        /// number exists in this class.
        /// </summary>
        public string AccountPayByCheckViewBankRoutingNumberErrorMsg { get; set; }

        public string AccountPayByCheckViewBankAccountHint { get; set; }

        public string AccountPayByCheckViewPaymentAmountTxt { get; set; }

        public string AccountPayByCheckViewAmountToPayHint { get; set; }

        /// <summary>
        /// The hint and helper text for the amount field are two properties passed back to back.
        /// This name ends in Text while most of its neighbours end in Txt, and the parameter
        /// repeats that ending exactly.
        /// </summary>
        public string AccountPayByCheckViewAmountToPayHelperText { get; set; }

        public string AccountPayByCheckViewContributeTxt { get; set; }

        /// <summary>
        /// The contribute and to-neighbor texts are consecutive parameters with no combined entry.
        /// Any sentence built from them has to read both properties.
        /// </summary>
        public string AccountPayByCheckViewToNeighborTxt { get; set; }

        public string AccountPayByCheckViewPaymentDateTxt { get; set; }

        public string AccountPayByCheckViewEmailHint { get; set; }

        public string AccountPayByCheckViewEmailHelperTxt { get; set; }

        /// <summary>
        /// These are the pay-by-check email hint, helper and error entries. They are separate from
        /// FindAccountViewEmailHint, AccountAssociationViewEmailHintText and
        /// UserRegistrationPageEmailText, each of which has its own parameter.
        /// </summary>
        public string AccountPayByCheckViewEmailErrorTxt { get; set; }

        public string AccountPayByCheckViewSubmitButton { get; set; }

        public string AccountPayByCheckViewAmountDueDropdownTxt { get; set; }

        /// <summary>
        /// The amount-due and other dropdown labels are consecutive parameters. Because both are
        /// strings, passing them in reverse order compiles and simply swaps the labels.
        /// </summary>
        public string AccountPayByCheckViewOtherDropdownTxt { get; set; }

        /// <summary>
        /// This is the last pay-by-check entry in this run. The AccountView run begins next with
        /// AccountViewTotalDueTxt. AccountPayByCheckViewFindAccountToPay, declared under the
        /// dashboard heading, is passed much later.
        /// </summary>
        public string AccountPayByCheckViewNoNetworkErrorMsg { get; set; }

        //AccountView
        public string AccountViewTotalDueTxt { get; set; }

        /// <summary>
        /// The parameter shares the "Addeed" spelling. Correcting it in one place only would break
        /// the this-qualified assignment in the constructor body.
        /// </summary>
        public string AccountViewLateChargesAddeedTxt { get; set; }

        public string AccountViewMakePaymentBtn { get; set; }

        public string AccountViewViewBillBtn { get; set; }

        /// <summary>
        /// Four meter-number labels exist, each filled from its own parameter: this one,
        /// AccountUsageViewMeterNumberTxt, AccountDetailsViewMeterNumberTxt and
        /// AccountDetailsViewMeterNumber1Txt. Setting one leaves the others as they were.
        /// </summary>
        public string AccountViewMeterNumberTxt { get; set; }

        public string AccountViewEstimatedTxt { get; set; }

        /// <summary>
        /// These estimated and actual labels, the pair on the usage view, and
        /// AccountViewMeterReadingActualText with AccountViewMeterReadingEstimatedText are three
        /// independent pairs with separate values.
        /// </summary>
        public string AccountViewActualTxt { get; set; }

        public string AccountViewViewUsageBtn { get; set; }

        public string AccountViewMeterReadingBtn { get; set; }

        public string AccountViewViewAccountDeatailsTxt { get; set; }

        /// <summary>
        /// The "Deatils" spelling appears here and in the previous entry, in both the property and
        /// the parameter. The assignment relies on the names matching character for character.
        /// </summary>
        public string AccountViewViewBudgetBillingDeatailsTxt { get; set; }

        public string AccountViewViewPaymentAgreementTxt { get; set; }

        /// <summary>
        /// The property and the parameter share the "Eligliblity" spelling.
        /// ProgramEnrollmentAndEligibilityViewTitle, spelled differently, is a separate entry.
        /// </summary>
        public string AccountViewProgramEnrollmentEligliblityTxt { get; set; }

        public string AccountViewNoRecentActivityTxt { get; set; }

        public string AccountViewViewAllActivityTxt { get; set; }

        /// <summary>
        /// This is separate from UpdateWalletTitleText, AccountUpdateWalletTitleText and
        /// ManageAccountMyWalletText, all passed much later.
        /// </summary>
        public string AccountViewUpdateWalletButtonText { get; set; }

        public string AccountEnrolledAutoPayText { get; set; }

        /// <summary>
        /// Four enrolled/unenrolled pairs follow: auto pay, e-bill, budget billing and payment
        /// agreement. Each state has its own string, and the class derives neither from the other,
        /// so both halves of each pair must be supplied.
        /// </summary>
        public string AccountUnEnrolledAutoPayText { get; set; }

        public string AccountEnrolledEBillText { get; set; }

        public string AccountUnEnrolledEBillText { get; set; }

        public string AccountEnrolledBudgetBillingText { get; set; }

        public string AccountUnEnrolledBudgetBillingText { get; set; }

        public string AccountEnrolledPaymentAgreementText { get; set; }

        public string AccountUnEnrolledPaymentAgreementText { get; set; }

        /// <summary>
        /// This entry has no Account prefix, but the parameter list places it inside the account
        /// run, just before AccountViewLastPaymentText.
        /// </summary>
        public string TotalCurrentChargesText { get; set; }

        public string AccountViewLastPaymentText { get; set; }

        public string AccountViewMadeOnText { get; set; }

        /// <summary>
        /// This is separate from GuestViewWelcomeText and from the three greeting entries near the
        /// end of the class.
        /// </summary>
        public string AccountViewWelcomeText { get; set; }

        /// <summary>
        /// This is a different slot from ContactUsPageReportOutageText and FindAccountReportText,
        /// so each screen's report-outage wording is set independently.
        /// </summary>
        public string AccountViewReportOutageText { get; set; }

        public string AccountViewMeterReadScheduleText { get; set; }

        /// <summary>
        /// This is separate from ViewUsageText on the guest home entries; the two do not share a
        /// value.
        /// </summary>
        public string AccountViewUsageText { get; set; }

        public string AccountViewCurrentChargesText { get; set; }

        public string AccountViewMoreText { get; set; }

        public string AccountViewPaymentsTakeText { get; set; }

        public string AccountViewDueNowText { get; set; }

        /// <summary>
        /// Three past-due entries are independent strings: this one,
        /// AccountViewYourAccountHasPastDueText and the shorter AccountViewPastDueText passed
        /// later. AutoPayViewPastDueText is a fourth.
        /// </summary>
        public string AccountViewAccountPastDueText { get; set; }

        public string AccountViewYourAccountHasPastDueText { get; set; }

        public string AccountViewAvoidCollectionsText { get; set; }

        public string AccountViewEnrollPaymentAgreementText { get; set; }

        public string AccountViewFTNText { get; set; }

        /// <summary>
        /// This entry and AccountViewFTNText are consecutive parameters, both carrying the FTN
        /// abbreviation exactly as written.
        /// </summary>
        public string AccountViewFTNIssuedText { get; set; }

        public string AccountViewServiceAtRiskText { get; set; }

        public string AccountViewServiceDisconnectedText { get; set; }

        /// <summary>
        /// This entry ends in Desc, not Text or Txt. The parameter uses the same ending.
        /// </summary>
        public string AccountViewServiceDisconnectedDesc { get; set; }

        public string AccountViewToRestoreServicesText { get; set; }

        public string ContactCenterMonToFriText { get; set; }

        public string ContactCenterSatText { get; set; }

        /// <summary>
        /// Contact-centre hours are stored as text, not as a time type. Nothing in the class parses
        /// or checks the value, so the supplied string is returned unchanged.
        /// </summary>
        public string ContactCenterMonToFriTime { get; set; }

        /// <summary>
        /// These four contact-centre entries have no AccountView prefix, but the parameter list
        /// places them inside the account run, after AccountViewToRestoreServicesText.
        /// </summary>
        public string ContactCenterSatTime { get; set; }

        public string AccountViewPaymentScheduledText { get; set; }
        /// <summary>
        /// This is passed right after AccountViewPaymentScheduledText and is separate from
        /// AccountViewAccountPastDueText, so both can hold different wording.
        /// </summary>
        public string AccountViewPastDueText { get; set; }
        public string AccountViewAverageDailyCostText { get; set; }
        /// <summary>
        /// This is separate from the PaperlessBilling entries and from ManageAccounteBillsText;
        /// none of them is derived from this one.
        /// </summary>
        public string AccountViewPaperlessBillingTxt { get; set; }

        public string AccountPaymentMethodsText { get; set; }

        /// <summary>
        /// This is the last AccountView entry before AccountBillViewTitle, which the parameter list
        /// places directly after it.
        /// </summary>
        public string AccountViewEnergySuppliersText { get; set; }

        //AccountBillView
        public string AccountBillViewTitle { get; set; }

        //AccountActivity
        public string AccountActivityViewTitle { get; set; }

        /// <summary>
        /// This is the first of four radio options (all, bills, payments, on-bill financing),
        /// passed consecutively in that order after AccountActivityViewTitle.
        /// </summary>
        public string AccountActivityViewRadioAll { get; set; }

        public string AccountActivityViewRadioBills { get; set; }

        public string AccountActivityViewRadioPayments { get; set; }

        /// <summary>
        /// This is the last radio option. AccountActivityViewSearch follows directly in the
        /// parameter list.
        /// </summary>
        public string AccountActivityViewRadioOnBillFinancing { get; set; }

        public string AccountActivityViewSearch { get; set; }

        public string AccountActivityViewNoActivityText { get; set; }

        public string AccountActivityViewDisplayText { get; set; }

        /// <summary>
        /// The display and export entries are consecutive parameters, followed by
        /// AccountActivityViewBillText.
        /// </summary>
        public string AccountActivityViewExportText { get; set; }

        public string AccountActivityViewBillText { get; set; }

        public string AccountActivityViewDocumentSavedText { get; set; }

        /// <summary>
        /// The document-saved title and its description are consecutive parameters, followed by
        /// AccountActivityViewOkText, which is separate from LoginViewOkText.
        /// </summary>
        public string AccountActivityViewDocumentSavedDescriptionText { get; set; }

        public string AccountActivityViewOkText { get; set; }

        /// <summary>
        /// The higher, lower and same messages are three separate strings. The first two have
        /// "BillingView" in their names and the third does not (AccountActivityViewBillingSameMsg);
        /// the parameters keep those exact names.
        /// </summary>
        public string AccountActivityBillingViewBillingHigherMsg { get; set; }

        public string AccountActivityBillingViewBillingLowerMsg { get; set; }

        /// <summary>
        /// This activity-view comparison set is independent of the electric and gas usage
        /// comparison sets declared further down.
        /// </summary>
        public string AccountActivityViewBillingSameMsg { get; set; }

        public string AccountActivityElectricChargesTitle { get; set; }

        public string AccountActivityGasChargesTitle { get; set; }

        /// <summary>
        /// Electric, gas and combined charge titles are three consecutive parameters, independent
        /// of the supply and delivery entries on the account view.
        /// </summary>
        public string AccountActivityChargesTitle { get; set; }

        public string AccountActivityRecentActivityText { get; set; }

        public string AccountActivityPleaseAllowText { get; set; }

        /// <summary>
        /// This entry is named AccountView but sits under the AccountActivity heading. The
        /// parameter list puts it straight after AccountActivityPleaseAllowText, which closes the
        /// activity run.
        /// </summary>
        public string AccountViewViewLinkText { get; set; }

        //OutageSummaryView

        public string OutageSummaryViewTotalCustomersOutTxt { get; set; }

        /// <summary>
        /// This follows OutageSummaryViewTotalCustomersOutTxt. The summary run continues to
        /// OutageSummaryViewAssessingTxt in the order declared here.
        /// </summary>
        public string OutageSummaryViewTotalOutagesTxt { get; set; }

        public string OutageSummaryViewTownTxt { get; set; }

        public string OutageSummaryViewOutTxt { get; set; }

        /// <summary>
        /// This is separate from OutageViewEtrText and OutageEtrText; each outage screen's ETR
        /// label has its own slot.
        /// </summary>
        public string OutageSummaryViewETRTxt { get; set; }

        public string OutageSummaryViewLastUpdatedTxt { get; set; }

        /// <summary>
        /// This is separate from OutageBeingReevaluatedText a few entries below. Both exist and are
        /// filled from different parameters.
        /// </summary>
        public string OutageSummaryViewBeingReevaluatedTxt { get; set; }

        public string OutageSummaryViewPendingTxt { get; set; }

        public string OutageSummaryViewUnknownTxt { get; set; }

        /// <summary>
        /// This is the last OutageSummaryView-prefixed entry. The three unprefixed outage entries
        /// that follow are passed right after it.
        /// </summary>
        public string OutageSummaryViewAssessingTxt { get; set; }
        public string OutageBeingReevaluatedText { get; set; }
        public string OutageNoElectricServiceText { get; set; }
        /// <summary>
        /// These three outage state entries have no view prefix but are passed right after the
        /// summary entries, in the order declared.
        /// </summary>
        public string OutageAccountClosedText { get; set; }
        public string AccountOutageReceiveUpdatesText { get; set; }

        /// <summary>
        /// This is the last outage entry before the confirmation run, which starts with
        /// AccountOutageConfirmationViewTitle.
        /// </summary>
        public string AccountOutageTextAlertSignUpText { get; set; }


        //AccountOutageConfirmationView

        public string AccountOutageConfirmationViewTitle { get; set; }

        /// <summary>
        /// The confirmation error title, message and OK are three consecutive parameters, separate
        /// from the other error trios in the class.
        /// </summary>
        public string AccountOutageConfirmationViewErrorTitle { get; set; }

        public string AccountOutageConfirmationViewErrorMessage { get; set; }

        public string AccountOutageConfirmationViewErrorOK { get; set; }

        public string AccountOutageConfirmationViewOutageReportedMessage { get; set; }

        /// <summary>
        /// The property and the parameter share the "Staty" spelling, and the assignment depends on
        /// the exact match.
        /// </summary>
        public string AccountOutageConfirmationViewStatyAwayMessage { get; set; }

        public string AccountOutageConfirmationViewDoYouWantUpdateText { get; set; }

        /// <summary>
        /// This is the last confirmation entry. AccountDetailsViewTitle follows in the parameter
        /// list.
        /// </summary>
        public string AccountOutageConfirmationViewSetupBtn { get; set; }

        //AccountDetailsView

        public string AccountDetailsViewTitle { get; set; }

        public string AccountDetailsViewAccountNumberTxt { get; set; }

        public string AccountDetailsViewServiceSinceTxt { get; set; }

        /// <summary>
        /// This is separate from AccountDetailsViewNextMetetReadTxt further down (spelled "Metet").
        /// Both are independent properties with their own parameters.
        /// </summary>
        public string AccountDetailsViewNextMeterReadTxt { get; set; }

        /// <summary>
        /// This is separate from AccountDetailsViewMeterNumber1Txt; the "1" variant is a distinct
        /// property passed later in the details run.
        /// </summary>
        public string AccountDetailsViewMeterNumberTxt { get; set; }

        public string AccountDetailsViewAverageDemandTxt { get; set; }

        /// <summary>
        /// The electric and gas supplier labels are two consecutive parameters.
        /// AccountDetailsViewEnergySupplierTxt, passed later, is a third, unrelated supplier entry.
        /// </summary>
        public string AccountDetailsViewElectricEnergySupplierTxt { get; set; }

        public string AccountDetailsViewGasEnergySupplierTxt { get; set; }

        /// <summary>
        /// This is separate from AccountDetailsViewGoodNeighborFund1Txt and its LastPayment and YTD
        /// variants. The last-payment and YTD contribution entries just below form their own pair.
        /// </summary>
        public string AccountDetailsViewGoodNeighborFundTxt { get; set; }

        public string AccountDetailsViewLastPaymentContributionTxt { get; set; }

        public string AccountDetailsViewYTDContributionsTxt { get; set; }

        /// <summary>
        /// This is separate from AccountDetailsViewHeatingText, which ends in Text and is passed
        /// later, as is the NonHeating pair.
        /// </summary>
        public string AccountDetailsViewHeatingTxt { get; set; }

        public string AccountDetailsViewNonHeatingTxt { get; set; }

        public string AccountDetailsViewEnergySupplierTxt { get; set; }

        /// <summary>
        /// The CDG status, start-date and end-date entries are three consecutive parameters. The
        /// dates are text labels here, and no date type is involved.
        /// </summary>
        public string AccountDetailsViewCDGStatusTxt { get; set; }

        public string AccountDetailsViewCDGStartDateTxt { get; set; }

        public string AccountDetailsViewCDGEndDateTxt { get; set; }

        public string AccountDetailsViewMeterInfoTxt { get; set; }

        public string AccountDetailsViewNextMetetReadTxt { get; set; }

        public string AccountDetailsViewHavntEnrollTxt { get; set; }

        /// <summary>
        /// The property and the parameter share the PODID spelling.
        /// </summary>
        public string AccountDetailsViewMeterPODIDTxt { get; set; }

        public string AccountDetailsViewMeterNumber1Txt { get; set; }

        public string AccountDetailsViewServiceSince1Txt { get; set; }

        public string AccountDetailsViewAverageDemand1Txt { get; set; }

        /// <summary>
        /// This is separate from the ERT enabled and disabled entries passed much later, after the
        /// user-profile entries. The disabled one is spelled "Disbled".
        /// </summary>
        public string AccountDetailsViewERTOptoutTxt { get; set; }

        public string AccountDetailsViewGoodNeighborFund1Txt { get; set; }

        public string AccountDetailsViewGoodNeighborFundLastPaymentTxt { get; set; }

        /// <summary>
        /// These are the "1" and GoodNeighborFund variants. They are distinct properties from the
        /// earlier fund and contribution entries, and none copies another.
        /// </summary>
        public string AccountDetailsViewGoodNeighborFundYTDTxt { get; set; }

        public string AccountDetailsViewRatesAndSupplyTxt { get; set; }

        public string AccountDetailsViewResidentialText { get; set; }

        public string AccountDetailsViewNonResidentialText { get; set; }

        /// <summary>
        /// The enrolled and not-enrolled labels are consecutive parameters, separate from the
        /// enrolled/unenrolled pairs on the account view.
        /// </summary>
        public string AccountDetailsViewEnrolledText { get; set; }

        public string AccountDetailsViewNotEnrolledText { get; set; }

        public string AccountDetailsViewElectricText { get; set; }

        public string AccountDetailsViewHeatingText { get; set; }

        public string AccountDetailsViewNonHeatingText { get; set; }

        public string AccountDetailsViewGasText { get; set; }

        public string AccountDetailsViewRateTypeText { get; set; }

        /// <summary>
        /// Like every entry, this holds whatever string the caller passes. It is stored in the
        /// class alongside the display texts and receives no special handling.
        /// </summary>
        public string AccountDetailsViewCompanyName { get; set; }

        public string AccountDetailsViewYesText { get; set; }

        /// <summary>
        /// This is the last AccountDetailsView entry in this run. The none, ERT and unknown-value
        /// entries with the same prefix are declared and passed much later.
        /// </summary>
        public string AccountDetailsViewNoText { get; set; }

        //ProgramEnrollmentAndEligibilityView

        public string ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt { get; set; }

        public string ProgramEnrollmentAndEligibilityViewMsg { get; set; }

        /// <summary>
        /// The enrolled-program text, message and title are passed in that order, with the title
        /// last.
        /// </summary>
        public string ProgramEnrollmentAndEligibilityViewTitle { get; set; }

        //AccountView
        public string AccountViewElectricUsageTxt { get; set; }

        public string AccountViewGasUsageTxt { get; set; }

        /// <summary>
        /// The gas-number error title, message and OK are three consecutive parameters, separate
        /// from AccountViewErrorTitle, Msg and OK declared further down.
        /// </summary>
        public string AccountViewGasNoErrorTitle { get; set; }

        public string AccountViewGasNoErrorMsg { get; set; }

        public string AccountViewGasNoErrorOK { get; set; }

        public string AccountViewNoUsageForThisAccountTxt { get; set; }

        public string AccountViewElectricSupplyTxt { get; set; }

        public string AccountViewElectricDeliveryTxt { get; set; }

        public string AccountViewGasSupplyTxt { get; set; }

        public string AccountViewGasDeliveryTxt { get; set; }

        public string AccountViewTaxesTxt { get; set; }

        /// <summary>
        /// Supply, delivery, taxes and other are separate charge labels. After these, the
        /// constructor takes the four AccountView type, details, status and amount entries.
        /// </summary>
        public string AccountViewOtherTxt { get; set; }

        //AccountUsageView
        public string AccountUsageViewTitle { get; set; }

        public string AccountUsageViewElectricTitle { get; set; }

        /// <summary>
        /// The electric and gas titles are consecutive parameters, after AccountUsageViewTitle.
        /// </summary>
        public string AccountUsageViewGasTitle { get; set; }

        public string AccountUsageViewMeterNumberTxt { get; set; }

        public string AccountUsageViewEstimatedTxt { get; set; }

        public string AccountUsageViewActualTxt { get; set; }

        public string AccountUsageViewCostTxt { get; set; }

        public string AccountUsageViewNextMeterReadDateTxt { get; set; }

        /// <summary>
        /// The property and the parameter share the "Coloum" spelling used by the four column
        /// entries.
        /// </summary>
        public string AccountUsageViewBillDateColoumTxt { get; set; }

        public string AccountUsageViewMonthsColoumTxt { get; set; }

        public string AccountUsageViewUsageColoumTxt { get; set; }

        public string AccountUsageViewBillCostColoumTxt { get; set; }

        public string AccountUsageViewYAxisCostTxt { get; set; }

        public string AccountUsageViewYAxisElectricUsageTxt { get; set; }

        /// <summary>
        /// The three y-axis labels (cost, electric usage, gas usage) are consecutive parameters.
        /// </summary>
        public string AccountUsageViewYAxisGasUsageTxt { get; set; }

        public string AccountUsageViewNoUsageMsg { get; set; }

        public string AccountUsageViewUsageHigherMsg { get; set; }

        public string AccountUsageViewUsageLowerMsg { get; set; }

        /// <summary>
        /// This electric comparison set is separate from the gas set just below, passed after
        /// AccountBillingPeriodText.
        /// </summary>
        public string AccountUsageViewUsageSameMsg { get; set; }

        public string AccountBillingPeriodText { get; set; }

        public string AccountUsageViewGasUsageHigherMsg { get; set; }

        public string AccountUsageViewGasUsageLowerMsg { get; set; }

        /// <summary>
        /// The gas set closes here. AccountMeterLabelText follows, then the more and less link
        /// entries.
        /// </summary>
        public string AccountUsageViewGasUsageSameMsg { get; set; }

        public string AccountMeterLabelText { get; set; }

        public string AccountViewMoreLinkText { get; set; }

        public string AccountViewLessLinkText { get; set; }

        /// <summary>
        /// This is separate from AccountViewTypeText, which is passed much later among the Account
        /// Association entries. The Txt and Text endings name two different properties.
        /// </summary>
        public string AccountViewTypeTxt { get; set; }

        public string AccountViewDetailsTxt { get; set; }

        public string AccountViewStatusTxt { get; set; }

        public string AccountViewAmountTxt { get; set; }

        public string AccountViewErrorTitle { get; set; }

        public string AccountViewErrorMsg { get; set; }

        /// <summary>
        /// This error trio is the last AccountView run. AccountBudgetBillingDetailsViewTitle
        /// follows in the parameter list.
        /// </summary>
        public string AccountViewErrorOK { get; set; }

        //AccountBudgetBillingDetailsView
        public string AccountBudgetBillingDetailsViewTitle { get; set; }

        public string AccountBudgetBillingDetailsViewAdjustmentMonthTxt { get; set; }

        /// <summary>
        /// The adjustment-month entry precedes this one, and the run continues in the order
        /// declared here through the contact-number entry.
        /// </summary>
        public string AccountBudgetBillingDetailsViewMonthlyAmountTxt { get; set; }

        public string AccountBudgetBillingDetailsViewTotalChargesTxt { get; set; }

        public string AccountBudgetBillingDetailsViewTotalPaymentsTxt { get; set; }

        public string AccountBudgetBillingDetailsViewBalanceTxt { get; set; }

        public string AccountBudgetBillingDetailsViewSummaryTxt { get; set; }

        public string AccountBudgetBillingDetailsViewLearnMoreTxt { get; set; }

        public string AccountBudgetBillingDetailsViewActualUsageTxt { get; set; }

        public string AccountBudgetBillingDetailsViewPresentTxt { get; set; }

        /// <summary>
        /// This is separate from the budget-billing entries declared under their own heading later,
        /// including BudgetBillingTitle.
        /// </summary>
        public string AccountBudgetBillingDetailsViewUnEnrollTxt { get; set; }

        /// <summary>
        /// This is the last budget-billing-details entry before the meter-read terms run, which
        /// starts with AccountMeterReadTermAndConditionViewMsg1.
        /// </summary>
        public string AccountBudgetBillingDetailsViewContactNumberTxt { get; set; }

        //TermAndConditionView
        public string AccountMeterReadTermAndConditionViewMsg1 { get; set; }

        public string AccountMeterReadTermAndConditionViewMsg2 { get; set; }

        public string AccountMeterReadTermAndConditionViewAgreeBtn { get; set; }

        public string AccountMeterReadTermAndConditionViewThankYouLbl { get; set; }

        /// <summary>
        /// The thank-you and success labels are consecutive parameters, followed by the close
        /// button and then the title, which comes after the messages in this run.
        /// </summary>
        public string AccountMeterReadTermAndConditionViewSuccessLbl { get; set; }

        public string AccountMeterReadTermAndConditionViewCloseBtn { get; set; }

        public string AccountMeterReadTermAndConditionViewTitle { get; set; }

        public string AccountMeterReadTermAndConditionViewErrorTitle { get; set; }

        public string AccountMeterReadTermAndConditionViewErrorOK { get; set; }

        public string AccountMeterReadTermAndConditionViewErrorMsg1 { get; set; }

        /// <summary>
        /// The two numbered error messages are independent strings, passed in the order 1 then 2
        /// after the error title and OK.
        /// </summary>
        public string AccountMeterReadTermAndConditionViewErrorMsg2 { get; set; }

        //AccountNotificationView
        public string AccountNotificationViewTitle1 { get; set; }

        /// <summary>
        /// AccountNotificationViewTitle1 comes before this in the parameter list and is separate
        /// from AccountNotificationViewTitle passed earlier.
        /// </summary>
        public string AccountNotificationViewErrorTitle { get; set; }

        public string AccountNotificationViewErrorOK { get; set; }

        public string AccountNotificationViewErrorMsg { get; set; }

        //AccountOutageView
        public string AccountOutageViewErrorMsg1 { get; set; }

        /// <summary>
        /// The two numbered outage error messages are independent strings, passed consecutively
        /// before the pay-by-check confirmation run.
        /// </summary>
        public string AccountOutageViewErrorMsg2 { get; set; }

        //AccountPayByCheckConfirmationView
        public string AccountPayByCheckConfirmationViewMsg1 { get; set; }

        public string AccountPayByCheckConfirmationViewMsg2 { get; set; }

        public string AccountPayByCheckConfirmationViewMsg3 { get; set; }

        public string AccountPayByCheckConfirmationViewMsg4 { get; set; }

        /// <summary>
        /// The title comes after the four numbered messages in both the declaration and the
        /// parameter list. A positional caller must not put it first.
        /// </summary>
        public string AccountPayByCheckConfirmationViewTitle { get; set; }

        //AccountPaymentAgreementDetailsView
        public string AccountPaymentAgreementDetailsViewTitle { get; set; }

        public string AccountPaymentAgreementDetailsViewDateOfferedTxt { get; set; }

        public string AccountPaymentAgreementDetailsViewDateSignedTxt { get; set; }

        public string AccountPaymentAgreementDetailsViewAmountOwedTxt { get; set; }

        public string AccountPaymentAgreementDetailsViewNumberPaymentsTxt { get; set; }

        /// <summary>
        /// The date-of-next entry is spelled "DateofNext", with a lower-case "of", in both the
        /// property and the parameter.
        /// </summary>
        public string AccountPaymentAgreementDetailsViewDateofNextTxt { get; set; }

        public string AccountPaymentAgreementDetailsViewDateDueTxt { get; set; }

        public string AccountPaymentAgreementDetailsViewStatusTxt { get; set; }

        public string AccountPaymentAgreementDetailsViewAmountDueTxt { get; set; }

        /// <summary>
        /// This is the last payment-agreement entry. AccountSettingsViewPhoneNumberTxt follows.
        /// </summary>
        public string AccountPaymentAgreementDetailsViewAmountPaidTxt { get; set; }

        //AccountSettingsView
        public string AccountSettingsViewPhoneNumberTxt { get; set; }

        public string AccountSettingsViewAddressLine1Txt { get; set; }

        public string AccountSettingsViewAddressLine2Txt { get; set; }

        public string AccountSettingsViewCityTxt { get; set; }

        /// <summary>
        /// The update label sits between the city and state entries in both the declaration and the
        /// parameter list, so it is passed in the middle of the address fields, not at the end.
        /// </summary>
        public string AccountSettingsViewUpdateTxt { get; set; }

        public string AccountSettingsViewStateTxt { get; set; }

        public string AccountSettingsViewZipTxt { get; set; }

        //ContactChatView
        public string ContactChatViewCHATTxt { get; set; }

        public string ContactChatViewAvailableHoursTxt { get; set; }

        public string ContactChatViewMessageTxt { get; set; }

        /// <summary>
        /// The chat entries are passed in the order declared here, followed by the find-account
        /// select-account title.
        /// </summary>
        public string ContactChatViewLearnMoreTxt { get; set; }

        //FindAccountSelectAccountView
        public string FindAccountSelectAccountViewTitle { get; set; }

        /// <summary>
        /// This is followed in the parameter list by the single NonUserAccountAssociationView
        /// entry, whose name carries no Text suffix.
        /// </summary>
        public string FindAccountSelectAccountViewNoAccountMsg { get; set; }

        // NonUserAccountAssociationView
        public string NonUserAccountAssociationView { get; set; }

        //StreetlightOutageView
        public string StreetlightOutageViewTitle { get; set; }

        //Manage Account Dashboard
        public string AutomaticPaymentTitleText { get; set; }
        /// <summary>
        /// AutomaticPaymentTitleText comes before this entry in the parameter list. The constructor
        /// body assigns them in the opposite order, which changes nothing.
        /// </summary>
        public string BillingAndPaymentHistoryTitleText { get; set; }

        public string AccountClosedStatusText { get; set; }

        /// <summary>
        /// This is separate from AccountPayByCheckViewPleaseFindAccountTxt in the pay-by-check run,
        /// so both wordings can differ.
        /// </summary>
        public string AccountPayByCheckViewFindAccountToPay { get; set; }

        //Error Message Alerts

        public string LoginviewInvalidLoginFailedAlertTitle { get; set; }
        /// <summary>
        /// The invalid-login alert is a title, message and OK trio, followed by the unknown-error
        /// trio. These two trios end in "OK" and "Ok" respectively, and each spelling names its own
        /// property.
        /// </summary>
        public string LoginviewInvalidLoginFailedAlertMsg { get; set; }
        public string LoginviewInvalidLoginFailedAlertOK { get; set; }
        public string LoginviewUnknownErrorAlertTitle { get; set; }
        public string LoginviewUnknownErrorAlertMsg { get; set; }
        public string LoginviewUnknownErrorAlertOk { get; set; }

        //SpecialProgramEnum

        public string SpecialProgramEnumDepartmentofSocialServicesDSS { get; set; }

        /// <summary>
        /// There is one label per program, plus an UnknownValue entry. The class has no lookup from
        /// a program to its label, so code that maps programs to texts must choose the property
        /// itself.
        /// </summary>
        public string SpecialProgramEnumElderlyBlindandDisabledEBD { get; set; }

        public string SpecialProgramEnumExtraSecurityPlanESP { get; set; }

        /// <summary>
        /// This entry spells "Neighbour", while the recipient entry below spells "Neighbor". The
        /// parameters repeat each spelling exactly.
        /// </summary>
        public string SpecialProgramEnumGoodNeighbourFundContributorGNFC { get; set; }

        public string SpecialProgramEnumGoodNeighborFundRecipientGNFR { get; set; }

        public string SpecialProgramEnumHomeEnergyAssistanceProgramHEAP { get; set; }

        public string SpecialProgramEnumLowIncomeBillDiscountProgramLIBDP { get; set; }

        public string SpecialProgramEnumLifeSupportEquipmentLSE { get; set; }
        public string SpecialProgramEnumMedicalOrHospitalizationNote { get; set; }

        public string SpecialProgramEnumPublicAssistance { get; set; }
        public string SpecialProgramEnumSelfAttest { get; set; }

        public string SpecialProgramEnumSupplementalSecurityIncomeSSI { get; set; }

        public string SpecialProgramEnumSpecialCode { get; set; }

        public string SpecialProgramEnumVeteranOrActiveMilitary { get; set; }

        /// <summary>
        /// This is the last program label. The account-info connection-error title, message and OK
        /// follow as three consecutive parameters.
        /// </summary>
        public string SpecialProgramEnumUnknownValue { get; set; }

        public string AccountInfoViewConnectionErrorAlertTitle { get; set; }

        public string AccountInfoViewConnectionErrorAlertMsg { get; set; }

        public string AccountInfoViewConnectionErrorAlertOK { get; set; }

        public string AccountViewTooltipTo { get; set; }
        /// <summary>
        /// The two tooltip entries are consecutive parameters, one for the account view and one for
        /// the usage view.
        /// </summary>
        public string AccountUsageViewTooltipTo { get; set; }

        /// <summary>
        /// This is spelled "FaceId", unlike the "FaceID" login entries. It is followed by the two
        /// FaceIdAccess entries.
        /// </summary>
        public string SettingPageFaceIdLabelText { get; set; }

        //UserProfileView
        public string FaceIdAccessTitleText { get; set; }
        public string FaceIdAccessDescriptionText { get; set; }

        /// <summary>
        /// The property and the parameter share the "Chnage" spelling.
        /// </summary>
        public string UserProfileChnagePasswordTitle { get; set; }

        public string UserProfileCurrentPasswordHint { get; set; }

        public string UserProfileNewPasswordHint { get; set; }

        /// <summary>
        /// This is separate from UserProfileConfirmPasswordError, which is passed much later, after
        /// the Account Association entries.
        /// </summary>
        public string UserProfileNewPasswordError { get; set; }

        public string UserProfileViewDeleteText { get; set; }

        public string UserProfileViewMessageText { get; set; }

        public string UserProfileConfirmPasswordHint { get; set; }

        /// <summary>
        /// The email-change success and OTP title descriptions are consecutive parameters, ahead of
        /// the change-email title, hint and error.
        /// </summary>
        public string UserProfileSuccessEmailChangeDescription { get; set; }

        public string UserProfileOTPTitleDescription { get; set; }

        public string UserProfileChangeEmailTitle { get; set; }

        public string UserProfileChangeEmailHint { get; set; }

        /// <summary>
        /// After this, the parameter list takes ManageAccountTitleText, then the DeleteProfile
        /// entries. The declarations put the DeleteProfile and pop-up entries before
        /// ManageAccountTitleText, so positional callers must follow the parameter list.
        /// </summary>
        public string UserProfileChangeEmailError { get; set; }

        public string DeleteProfileAccordionTitleText { get; set; }

        public string DeleteProfileFirstDescriptionText { get; set; }

        /// <summary>
        /// The delete button label sits between the first and second descriptions in both orders.
        /// </summary>
        public string DeleteProfileDeleteButtonText { get; set; }

        public string DeleteProfileSecondDescriptionText { get; set; }
        public string DeleteProfileThirdDescriptionText { get; set; }
        public string DeleteProfileStopServiceButtonText { get; set; }

        /// <summary>
        /// This is the last DeleteProfile entry before the two pop-up entries and
        /// UserManageAccountPopUpDescriptionText.
        /// </summary>
        public string DeleteProfileSuccessDescriptionText { get; set; }

        //Popup Message
        public string DeleteProfilePopUpQuestionText { get; set; }
        public string DeleteProfilePopUpDescriptionText { get; set; }
        /// <summary>
        /// In the parameter list, this is followed by ManageAccountTitleText's neighbour
        /// AccountAssociationButtonText, because ManageAccountTitleText itself was already taken
        /// earlier.
        /// </summary>
        public string UserManageAccountPopUpDescriptionText { get; set; }

        //ManageAccountView
        public string ManageAccountTitleText { get; set; }

        //Account Association
        public string AccountAssociationButtonText { get; set; }
        /// <summary>
        /// These AccountView-named entries sit under the Account Association heading. Headings are
        /// comments only, and the parameter list places these entries right after
        /// AccountAssociationButtonText.
        /// </summary>
        public string AccountViewDateText { get; set; }
        public string AccountViewTypeText { get; set; }
        public string AccountViewMeterReadingInfoText { get; set; }
        public string AccountTextAlertText { get; set; }
        public string AccountViewMeterReadingActualText { get; set; }
        /// <summary>
        /// The actual and estimated meter-reading entries are consecutive parameters, followed
        /// directly by the user-profile confirm-password error.
        /// </summary>
        public string AccountViewMeterReadingEstimatedText { get; set; }
        public string UserProfileConfirmPasswordError { get; set; }
        public string UserProfileSubmitButton { get; set; }
        public string UserProfileSuccessAlertTitle { get; set; }
        /// <summary>
        /// These four user-profile entries are declared and passed here, far from the other
        /// user-profile entries. The constructor body assigns them after the Account Association
        /// block.
        /// </summary>
        public string UserProfileSuccessAlertPasswordDescription { get; set; }
        public string AccountDetailsViewNoneText { get; set; }
        public string AccountDetailsViewERTEnabledText { get; set; }
        public string AccountDetailsViewERTDisbledText { get; set; }
        /// <summary>
        /// This is followed in the parameter list by the three account-association accordion
        /// titles.
        /// </summary>
        public string AccountDetailsViewUnknownValueText { get; set; }

        //AccountAssociationView
        public string AccountAssociationViewAccodianPhoneTitleText { get; set; }
        public string AccountAssociationViewAccodianAccountTitleText { get; set; }
        /// <summary>
        /// These three accordion titles are passed in phone, account, email order, matching the
        /// declaration. The constructor body assigns them in the same order.
        /// </summary>
        public string AccountAssociationViewAccodianEmailTitleText { get; set; }

        public string AccountAssociationViewPhoneHintText { get; set; }
        public string AccountAssociationViewPhoneHelperText { get; set; }
        /// <summary>
        /// Each search field gets a hint, helper and error entry in that order, for phone, account,
        /// email and zip in turn.
        /// </summary>
        public string AccountAssociationViewPhoneErrorText { get; set; }

        public string AccountAssociationViewAccountHintText { get; set; }
        public string AccountAssociationViewAccountHelperText { get; set; }
        public string AccountAssociationViewAccountErrorText { get; set; }

        public string AccountAssociationViewEmailHintText { get; set; }
        public string AccountAssociationViewEmailHelperText { get; set; }
        public string AccountAssociationViewEmailErrorText { get; set; }

        public string AccountAssociationViewZipHintText { get; set; }
        public string AccountAssociationViewZipHelperText { get; set; }
        /// <summary>
        /// This zip trio is separate from the find-account and registration zip entries. Each set
        /// has its own parameters.
        /// </summary>
        public string AccountAssociationViewZipErrorText { get; set; }

        public string AccountAssociationViewSearchText { get; set; }
        public string AccountAssociationViewSubmitText { get; set; }

        public string AccountAssociationViewSelectAccountTitleText { get; set; }
        public string AccountAssociationViewAccountText { get; set; }
        public string AccountAssociationViewAddressText { get; set; }
        /// <summary>
        /// The property and the parameter share the "MeAt" spelling.
        /// </summary>
        public string AccountAssociationViewMeAtText { get; set; }
        public string AccountAssociationViewOTPEntryTitleText { get; set; }
        public string AccountAssociationViewOTPHintText { get; set; }
        public string AccountAssociationViewOTPHelperText { get; set; }

        public string AccountAssociationViewRelationshipTitleText { get; set; }
        public string AccountAssociationViewBillAuthorizedText { get; set; }
        /// <summary>
        /// The relationship title is followed by the bill-authorized and co-responsible options, as
        /// three consecutive parameters.
        /// </summary>
        public string AccountAssociationViewCoResponsibleText { get; set; }

        public string AccountAssociationViewTitleText { get; set; }
        public string AccountAssociationViewOTPMessageText { get; set; }
        public string AccountAssociationViewOTPTitleText { get; set; }
        public string AccountAssociationViewSuccessTitleText { get; set; }
        /// <summary>
        /// This is the last association entry. BudgetBillingTitle follows in the parameter list.
        /// </summary>
        public string AccountAssociationViewSuccessMessageText { get; set; }

        //Budget Billing
        public string BudgetBillingTitle { get; set; }
        public string BudgetBillingEnrolledTitleText { get; set; }
        public string BudgetBillingEnrolledDescriptionText { get; set; }
        public string BudgetBillingEnrolledContactNumber { get; set; }
        public string BudgetBillingDoneButtonText { get; set; }
        /// <summary>
        /// The done and agree button labels are consecutive parameters, followed by the numbered
        /// description and title entries.
        /// </summary>
        public string BudgetBillingAgreeButtonText { get; set; }
        public string BudgetFirstDescription { get; set; }
        public string BudgetFirstTitle { get; set; }
        public string BudgetSecondDescription { get; set; }
        public string BudgetSecondTitle { get; set; }
        public string BudgetThirdDescription { get; set; }
        public string BudgetThirdTitle { get; set; }
        /// <summary>
        /// The numbered entries alternate description then title for first, second and third. The
        /// fourth has only a description, and BudgetIssuedText follows it.
        /// </summary>
        public string BudgetFourthDescription { get; set; }
        public string BudgetIssuedText { get; set; }

        // Outstanding Balance

        public string OutstandingBalanceTitleText { get; set; }
        public string OutstandingBalanceFirstText { get; set; }
        /// <summary>
        /// These are the three outstanding-balance entries (title, first, second), passed
        /// consecutively before the paperless-billing run.
        /// </summary>
        public string OutstandingBalanceSecondText { get; set; }

        //Paperless BIlling

        public string PaperlessBillingTitleText { get; set; }
        public string PaperlessBillingEnrollButtonText { get; set; }
        public string PaperlessBillingSubmitButtonText { get; set; }
        public string PaperlessBillingSuccessfulEnrolledText { get; set; }
        public string PaperlessBillingSuccessfulUnenrolledText { get; set; }
        public string PaperlessBillingUnenrollTitleText { get; set; }
        /// <summary>
        /// The property and the parameter share the "Descritpion" spelling, as does the
        /// second-description entry below.
        /// </summary>
        public string PaperlessBillingUnenrolledFirstDescritpionText { get; set; }
        public string PaperlessBillingUnenrolledSecondDescritpionText { get; set; }
        public string PaperlessBillingEnrollFirstDescription { get; set; }
        public string PaperlessBillingEnrollSecondDescription { get; set; }
        /// <summary>
        /// This is the last paperless-billing entry. EzPayUrl follows in the parameter list and is
        /// stored as a plain string like the others, with no URL type or check.
        /// </summary>
        public string PaperlessBillingEnrollThirdDescription { get; set; }

        //AutoPay
        public string EzPayUrl { get; set; }

        /// <summary>
        /// This is separate from AccountUpdateWalletTitleText and
        /// AccountViewUpdateWalletButtonText; each has its own parameter.
        /// </summary>
        public string UpdateWalletTitleText { get; set; }

        public string AccountBDEPaymentTitleText { get; set; }

        public string AccountUpdateWalletTitleText { get; set; }

        /// <summary>
        /// This is the last entry before the payment-detail run, which starts with
        /// PaymentDetailPageTitle.
        /// </summary>
        public string AccountAutoPayTitleText { get; set; }

        //PaymentDetailPage
        public string PaymentDetailPageTitle { get; set; }

        public string PaymentDetailAccountNumberText { get; set; }
        /// <summary>
        /// The account-number and payment-ID entries omit "Page" from their names, unlike the other
        /// payment-detail entries. Their parameters match each name exactly.
        /// </summary>
        public string PaymentDetailPaymentIDText { get; set; }
        public string PaymentDetailPagePaymentDateText { get; set; }
        public string PaymentDetailPageConfirmationText { get; set; }
        public string PaymentDetailPageAmountText { get; set; }
        public string PaymentDetailPagePaymentAccountText { get; set; }
        public string PaymentDetailPagePaidWithText { get; set; }
        public string PaymentDetailPagePaidByText { get; set; }
        /// <summary>
        /// This is the last payment-detail entry. The forget-password entries follow.
        /// </summary>
        public string PaymentDetailPageStatusText { get; set; }

        //Forget Password
        public string ForgetPasswordOTPEntryHelpText { get; set; }

        public string ForgetPasswordOTPHelperText { get; set; }

        public string ForgetPasswordShowPasswordRequirementText { get; set; }

        /// <summary>
        /// This is followed by EVChargingLocationsTitle, then the manage-account page run.
        /// </summary>
        public string PasswordResetButtonText { get; set; }

        //EvChargingLocation

        public string EVChargingLocationsTitle { get; set; }

        //Manage Account

        public string ManageAccountPageTitleText { get; set; }

        public string ManageAccountAccountsAccordionTitleText { get; set; }

        /// <summary>
        /// This is separate from ManageAccountTitleText, which is passed much earlier.
        /// ManageAccountPageTitleText opens this run.
        /// </summary>
        public string ManageAccountBudgetAndBillingAccordionTitleText { get; set; }

        public string ManageAccountNotificationAccordionTitleText { get; set; }

        public string ManageAccountSubmitMeterReadingTitleText { get; set; }

        public string ManageAccountCustomerProfileText { get; set; }

        public string ManageAccountBillingAndPaymentHistoryText { get; set; }

        /// <summary>
        /// The property and the parameter share the "ManageAccounte" spelling.
        /// </summary>
        public string ManageAccounteBillsText { get; set; }

        public string ManageAccountAutomaticPaymentText { get; set; }

        public string ManageAccountMyWalletText { get; set; }

        public string ManageAccountBudgetBillingText { get; set; }

        public string ManageAccountPaymentAgreementText { get; set; }

        public string ManageAccountTextNotificationText { get; set; }
        public string ManageAccountEnrolledTextNotificationText { get; set; }
        /// <summary>
        /// These are the text-notification label and its enrolled and unenrolled variants, passed
        /// consecutively. The service accordion title follows.
        /// </summary>
        public string ManageAccountUnEnrolledTextNotificationText { get; set; }

        //Start Stop Service

        public string StartStopServiceAccordianTitleText { get; set; }

        public string StopServiceText { get; set; }

        public string StartServiceText { get; set; }

        /// <summary>
        /// This is the last of the start, stop and transfer entries.
        /// AccountRegistrationPageOTPHintText follows, first in the registration run.
        /// </summary>
        public string TransferServiceText { get; set; }

        // UserRegistrationPage
        public string AccountRegistrationPageOTPHintText { get; set; }
        public string AccountRegistrationPageTitleText { get; set; }

        public string AccountRegistrationPageEmailText { get; set; }

        public string AccountRegistrationPageEmailHintText { get; set; }

        public string AccountRegistrationPagePasswordText { get; set; }

        public string AccountRegistrationPagePasswordRequirementText { get; set; }

        public string AccountRegistrationPageCreateButtonText { get; set; }

        /// <summary>
        /// The property and the parameter share the "Singin" spelling.
        /// </summary>
        public string AccountRegistrationPageBackToSinginText { get; set; }

        public string AccountRegistrationPageOTPText { get; set; }

        public string AccountRegistrationPageVerifyOTPButtonText { get; set; }

        public string AccountRegistrationPageThankYouText { get; set; }

        public string AccountRegistrationPageSuccessFirstLineText { get; set; }

        public string AccountRegistrationPageSuccessSecondLineText { get; set; }

        public string AccountRegistrationPageSuccessThirdLineText { get; set; }

        public string AccountRegistrationPageBackText { get; set; }
        /// <summary>
        /// The five password-requirement entries (eight characters, number, symbol, lowercase,
        /// uppercase) are independent strings. No rule is enforced here; they are only labels.
        /// </summary>
        public string PasswordRequirementEightCharactersText { get; set; }

        public string PasswordRequirementNumberText { get; set; }

        public string PasswordRequirementSymbolText { get; set; }

        public string PasswordRequirementLowercaseText { get; set; }

        public string PasswordRequirementUppercaseText { get; set; }

        //Account Registration Error
        public string AccountRegistrationEmailErrorText { get; set; }
        /// <summary>
        /// The registration email error and user-exists entries are consecutive parameters,
        /// followed by the help-page run.
        /// </summary>
        public string AccountRegistrationUserExistText { get; set; }

        //Help Page
        public string HelpPageTitleText { get; set; }

        public string HelpPageForgotPasswordAccordionText { get; set; }

        public string HelpPageForgotNoAccessAccordionText { get; set; }

        /// <summary>
        /// The three help accordions are passed in the order password, no access, issue.
        /// </summary>
        public string HelpPageForgotIssueAccordionText { get; set; }

        public string HelpPageGoToText { get; set; }

        public string HelpPageSignInText { get; set; }

        public string HelpPageAndText { get; set; }

        public string HelpPageNoteText { get; set; }
        /// <summary>
        /// This is separate from HelpPageNoteText just above, so a caller can supply both the note
        /// heading and its details.
        /// </summary>
        public string HelpPageNoteDetailsText { get; set; }

        public string HelpPageIfYouText { get; set; }

        public string HelpPageForgotPasswordText { get; set; }

        public string HelpPageRegisterText { get; set; }

        public string HelpPageDifferentEmailText { get; set; }

        public string HelpPageContactUsText { get; set; }

        /// <summary>
        /// This is the last help-page entry. ContactInfoTitleText follows.
        /// </summary>
        public string HelpPageFurtherAssistanceText { get; set; }


        // Contact Info
        public string ContactInfoTitleText { get; set; }

        public string ContactInfoPhoneText { get; set; }

        public string ContactInfoPrimaryText { get; set; }

        public string ContactInfoMobileText { get; set; }

        public string ContactInfoHomeText { get; set; }

        /// <summary>
        /// The primary, mobile, home and other labels are four consecutive parameters, after
        /// ContactInfoPhoneText.
        /// </summary>
        public string ContactInfoOtherText { get; set; }

        public string ContactInfoSaveText { get; set; }

        public string ContactInfoMailingAddressText { get; set; }

        public string ContactInfoStreetAddressText { get; set; }

        public string ContactInfoStreetAddressSecondLineText { get; set; }

        public string ContactInfoCityText { get; set; }

        public string ContactInfoStateText { get; set; }

        public string ContactInfoCountryText { get; set; }

        public string ContactInfoZipCodeText { get; set; }

        public string ContactInfoEmergencyContactText { get; set; }

        public string ContactInfoFirstNameText { get; set; }

        public string ContactInfoLastNameText { get; set; }

        public string ContactInfoPhoneNumberText { get; set; }

        public string ContactInfoOtherOccupantText { get; set; }

        /// <summary>
        /// This is passed after ContactInfoOtherOccupantText and before the four save-success
        /// messages.
        /// </summary>
        public string ContactInfoFiveDigitsText { get; set; }

        public string PhoneSaveSuccessMessage { get; set; }

        public string AddressSaveSuccessMessage { get; set; }
        public string EmergencySaveSuccessMessage { get; set; }
        /// <summary>
        /// The phone, address, emergency and occupant success messages are passed in that order,
        /// followed by the user-registration run.
        /// </summary>
        public string OccupantSaveSuccessMessage { get; set; }


        // UserRegistrationPage
        public string UserRegistrationPageTitleText { get; set; }

        public string UserRegistrationPageTitleDescriptionText { get; set; }

        public string UserRegistrationPageSearchByText { get; set; }

        public string UserRegistrationPageSelectText { get; set; }

        public string UserRegistrationPageCustomerNumberText { get; set; }

        public string UserRegistrationPageCustomerNumberHelpText { get; set; }

        /// <summary>
        /// For customer number and zip, the entries are passed as text, help, then error. The SSN
        /// entries below use text, error, then help instead.
        /// </summary>
        public string UserRegistrationPageCustomerNumberErrorText { get; set; }

        public string UserRegistrationPageZipCodeText { get; set; }

        public string UserRegistrationPageZipCodeHelpText { get; set; }

        public string UserRegistrationPageZipCodeErrorText { get; set; }
        
        public string UserRegistrationPageSSNText { get; set; }

        public string UserRegistrationPageSSNErrorText { get; set; }

        /// <summary>
        /// This is passed after UserRegistrationPageSSNErrorText, matching the declaration. A
        /// caller who follows the text-help-error pattern of the neighbouring fields would swap the
        /// SSN help and error.
        /// </summary>
        public string UserRegistrationPageSSNHelpText { get; set; }

        /// <summary>
        /// The last-name entry has no help or error partner here, and it is followed directly by
        /// the account-number trio.
        /// </summary>
        public string UserRegistrationPageLastNameText { get; set; }
        public string UserRegistrationPageAccountNumberText { get; set; }

        public string UserRegistrationPageAccountNumberHelpText { get; set; }

        public string UserRegistrationPageAccountNumberErrorText { get; set; }

        public string UserRegistrationPagePhoneNumberText { get; set; }

        public string UserRegistrationPagePhoneNumberHelpText { get; set; }

        public string UserRegistrationPagePhoneNumberErrorText { get; set; }

        public string UserRegistrationPageEmailText { get; set; }

        public string UserRegistrationPageEmailHelpText { get; set; }

        public string UserRegistrationPageEmailErrorText { get; set; }

        public string UserRegistrationPageSubmitButtonText { get; set; }

        public string UserRegistrationPageNotCustomerText { get; set; }

        public string UserRegistrationPageNotCustomerButtonText { get; set; }

        public string UserRegistrationPageOTPText { get; set; }

        public string UserRegistrationPageOTPHelpText { get; set; }

        public string UserRegistrationPageBackButtonText { get; set; }

        public string UserRegistrationPageSelectOTPText { get; set; }

        /// <summary>
        /// This is the last prefixed registration entry. Five unprefixed identifier labels follow.
        /// </summary>
        public string UserRegistrationPageCustomerNotFoundText { get; set; }

        public string CustomerNumberText { get; set; }

        public string AccountNumberText { get; set; }

        public string PhoneNumberText { get; set; }

        public string SSNText { get; set; }

        /// <summary>
        /// These unprefixed labels are separate from the registration-page versions, such as
        /// UserRegistrationPageCustomerNumberText, and from UserProfileViewCustomerNumberText.
        /// </summary>
        public string EmailText { get; set; }

        // MainPage

        public string MainPageQuadeLixText { get; set; }

        public string MainPageSignInText { get; set; }

        /// <summary>
        /// The main-page entries are passed as QuadeLix, sign-in and home, in that order.
        /// </summary>
        public string MainPageHomeText { get; set; }

        // GuestView

        public string GuestViewWelcomeText { get; set; }

        public string GuestViewOutageText { get; set; }

        /// <summary>
        /// These GuestView entries are separate from the lower-case Guestview buttons passed near
        /// the start of the list.
        /// </summary>
        public string GuestViewPayBillText { get; set; }

        public string GuestViewPayInPersonText { get; set; }

        public string GuestContactUsText { get; set; }

        public string GuestEVMapText { get; set; }

        public string GuestViewSettingText { get; set; }

        public string GuestViewLookingForText { get; set; }

        public string GuestViewSignInText { get; set; }

        public string GuestViewOrText { get; set; }

        /// <summary>
        /// This is the last guest entry. FindAccountReportText follows and opens a run of
        /// FindAccount-named entries declared under the UserOutageView heading.
        /// </summary>
        public string GuestRegisterForText { get; set; }

        // UserOutageView

        public string FindAccountReportText { get; set; }

        public string FindAccountViewZipCodeText { get; set; }

        /// <summary>
        /// These zip-code and phone-number labels are separate from FindAccountViewZipHint and
        /// FindAccountViewPhoneHint in the search accordions.
        /// </summary>
        public string FindAccountViewPhoneNumberText { get; set; }

        public string FindAccountViewOutagesText { get; set; }

        public string FindAccountOutageMap { get; set; }

        public string FindAccountCountyOutageText { get; set; }

        /// <summary>
        /// This is the last FindAccount entry. The three payment-location error entries follow.
        /// </summary>
        public string FindAccountReportStreetLightOutageText { get; set; }

        //BillPaymentLocationsView
        public string PaymentLocationErrorText { get; set; }
        public string PaymentLocationErrorMessageText { get; set; }
        /// <summary>
        /// The error title, message and OK are passed in that order, followed by the auto-pay run.
        /// </summary>
        public string PaymentLocationOkText { get; set; }

        //Auto Pay view
        public string AutoPayViewMessageText { get; set; }

        public string AutoPayViewPastDueText { get; set; }

        public string AutoPayViewMakePaymentText { get; set; }

        public string AutoPayAccountCurrentText { get; set; }

        public string AutoPayViewPaymentAgreementText { get; set; }

        public string AutoPayViewAccountInfoText { get; set; }

        public string AutoPayViewOrText { get; set; }

        public string AutoPayViewBillingPaymentText { get; set; }

        /// <summary>
        /// This is the last auto-pay entry. The greeting entries follow.
        /// </summary>
        public string AutoPayViewDashboardText { get; set; }

        //Guest Home view

        public string GoodMorningText { get; set; }

        public string GoodAfternoonText { get; set; }

        /// <summary>
        /// The morning, afternoon and evening greetings are three separate strings. Nothing here
        /// picks one by time of day.
        /// </summary>
        public string GoodEveningText { get; set; }

        public string ViewAccountText { get; set; }

        public string ViewOutageText { get; set; }

        public string ViewUsageText { get; set; }

        public string ViewBillingText { get; set; }

        public string ViewPayInPersonText { get; set; }

        public string ViewContactUsText { get; set; }

        public string ViewEVMapText { get; set; }

        /// <summary>
        /// This is the final constructor parameter and the final assignment in the constructor
        /// body.
        /// </summary>
        public string ViewSettingText { get; set; }



        /// <summary>
        /// Every parameter is a string, so an argument passed in the wrong position still compiles
        /// and is stored under the wrong property. Named arguments avoid this, because C# matches
        /// them by parameter name. The body copies each argument into the property of the same
        /// name, with no null check or trimming.
        /// </summary>
        public MobileLanguageContent(string LoginviewEmailHint, string LoginviewEmailError, string LoginviewPasswordHint, string LoginviewRemembermeRadioText, string LoginviewSigninbuttonText,
            string LoginviewContinueAsGuestText, string LoginviewForgotpasswordButton, string LoginviewInvalidLoginMessage, string LoginviewExpiredTokenTitle, string LoginviewExpiredTokenDescription,
            string LoginViewSignInText, string LoginViewOrText, string LoginViewCreateAccountText, string LoginViewEmailText, string LoginViewEmailHintText, string LoginViewPasswordText,
            string LoginViewFaceIDQuestionText, string LoginViewCancelText, string LoginViewYesText, string LoginViewBiometricsText, string LoginViewPleaseLoginText, string LoginViewErrorText,
            string LoginViewBiometricErrorDescriptionText, string LoginViewOkText, string LoginViewFaceIDText, string LoginViewHelpText, string LoginViewFAQText, string GuestviewSigninButton, string GuestviewPaymentButton,
            string GuestviewOutageButton, string GuestviewEnterreadingButton, string GuestviewContactusButton, string GuestviewSettingsButton, string SettingsviewAppsettingsText,
            string SettingsviewAppsettingsDeatils, string SettingsviewPrivacyButton, string ReviewAppButtonText, string SettingsViewTermsAndConditionButton, string SettingPageActionSheetTitleText,
            string SettingPageActionSheetYesText, string SettingsviewApplicationLanaguage, string PrivacypolicyviewTitle, string ForgotpasswordviewTitle, string ForgotpasswordviewEmailHint,
            string ForgotpasswordviewEmailErrormessage, string ForgotpasswordviewMessage, string ForgotpasswordviewSubmitButton, string ContactViewEmailTitle, string ContactViewPhoneTitle,
            string ContactViewMailTitle, string LanguageSelectionViewHeading, string LanguageSelectionViewContinueButton, string LanguageSelectionViewRadioEnglish, string LanguageSelectionViewRadioSpanish,
            string LanguageSelectionViewRadioAutomatic, string StartPageServiceConnectionErrorMessage, string StartPageAppstoreErrorTitle, string StartPageAppstoreErrorMessage, string StartPageAppstoreErrorOK,
            string ContactPhoneViewEmergencyNumbers, string ContactPhoneViewEmergencyTime, string ContactPhoneViewElectricInterruption, string ContactPhoneViewTollFreeText, string ContactPhoneViewTollLocalText,
            string ContactPhoneViewHours, string ContactPhoneViewTddTty, string ContactPhoneViewNaturalGas, string ContactPhoneViewCustomerContactText, string ContactPhoneViewCustomerContactDescription,
            string AgentCallbackTitle, string AgentCallBackFirstDescription, string AgentCallBackSecondDescription, string AgentCallBackButtonText, string AgentCallBackNotAvailableText, string CallBackRequestPageTitle,
            string LiveChatPageTitle, string ContactMailingViewOurMailingAddress, string ContactMailingViewOurMailingAddressLine1, string ContactMailingViewOurMailingAddressLine2,
            string ContactMailingViewOurMailingAddressLine3, string ContactMailingViewDescription, string ContactMailingViewLocation1, string ContactMailingViewLocation2, string ContactMailingViewLocation3, string ContactMailingViewLocation4,
            string ContactUsPageEmergencyAccodianTitleText, string ContactUsPagePhoneAccodianTitleText, string ContactUsPageEmailAccodianTitleText, string ContactUsPageMailAccodianTitleText, string ContactUsPageLiveChatAccodianTitleText, string ContactUsPageSocialMediaAccodianTitleText,
            string ConnectWithUsText, string ContactUsPageLiveChatAvailabilityScheduleText, string ContactUsPageLiveChatAvailableText, string ContactUsPageLiveChatButtonText, string ContactUsPageLiveChatNotAvailableText, string ContactUsPageTitleText, string ContactUsPageOrText,
            string ContactUsPageDialText, string ContactUsPageOutageText, string ContactUsPageReportOutageText, string ContactUsPageHolidayScheduleText, string ContactUsPageSpeachImpairedText, string ContactUsPageCorporateDirectoryText, string ContactUsPageMeterTamperingText, string ContactUsPageUDigText,
            string ContactUsPagePopUpTitleText, string ContactUsPagePopUpJanText, string ContactUsPagePopUpFebText, string ContactUsPagePopUpAprilText, string ContactUsPagePopUpMayText, string ContactUsPagePopUpJulyText, string ContactUsPagePopUpSeptText,
            string ContactUsPagePopUpNovText, string ContactUsPagePopUpDecText, string ContactUsPagePopUpNewYearText, string ContactUsPagePopUpPresidentDayText, string ContactUsPagePopUpGoodFridayText, string ContactUsPagePopUpMemorialText, string ContactUsPagePopUpIndependenceDayText,
            string ContactUsPagePopUpLaborDayText, string ContactUsPagePopUpThanksgivingText, string ContactUsPagePopUpDayAfterThanksgivingText, string ContactUsPagePopUpChristmasEveText, string ContactUsPagePopUpChristmasDayText,
            string ContactUsPagePopUpHoliadyScheduleText, string ContactUsPagePopUpEmergencyText, string ContactUsPagePopUpMLKText, string ContactUsPageVOCTitleText, string ContactUsPageVOCDescriptionText, string ContactUsPageLearnMoreText,
            string AccountOutageViewTitle, string OutageMapViewTitle, string OutageSummaryViewTitle, string AccountPayByCheckViewTitle, string PaymentLocationsViewTitle, string OutageViewFindAccountToCheckButton,
            string OutageViewPleaseFindToContinueText, string OutageViewNoActiveOutageAtText, string OutageViewWePredictOutageAtText, string OutageViewOutageReportedAtText, string OutageViewReportOutageThisLocationText,
            string OutageViewConfirmOutageThisLocationText, string OutageViewIsText, string OutageViewTheBestNumberText, string OutageViewEnterAlternativeNumberText, string OutageViewAlternativeNumberHint, string OutageViewAlternativeNumberErrorMessage,
            string OutageViewDonotCallText, string OutageViewYouWillReceiveCallText, string OutageViewReportOutageButton, string OutageViewConfirmOutageButton, string OutageViewEtrText, string OutageViewPendingText, string OutageViewStatusText,
            string OutageViewNotesText, string OutageViewNA, string OutageViewYesToggle, string OutageViewNoToggle, string OutageViewCallQuestionText, string OutageViewYesAtText, string OutageViewYesButDifferentText, string OutageViewPhoneNumberText,
            string OutageStatusViewTitleText, string OutageLocationText, string OutageEtaText, string FindAccountViewTitle, string FindAccountViewNoAccountAlertTitle,
            string FindAccountViewNoAccountAlertDescription, string FindAccountViewNoAccountAlertButton, string FindAccountViewNoAccountExceptionTitle, string FindAccountViewNoAccountExceptionDescription, string FindAccountViewNoAccountExceptionButton,
            string FindAccountViewLoginForFullAccessText, string FindAccountViewSignInCreateButton, string FindAccountViewAccordionPhoneTitle, string FindAccountViewPhoneHint, string FindAccountViewPhoneHelpText, string FindAccountViewPhoneErrorMessage,
            string FindAccountViewZipHint, string FindAccountViewZipHelpText, string FindAccountViewZipErrorMessage, string FindAccountViewPhoneSearchButton, string FindAccountViewAccordionAccountNumberTitle, string FindAccountViewAccountNumberHint,
            string FindAccountViewAccountNumberHelpText, string FindAccountViewAccountNumberErrorMessage, string FindAccountViewAccountZipHint, string FindAccountViewAccountZipHelpText, string FindAccountViewAccountZipErrorMessage,
            string FindAccountViewAccountNumberButton, string FindAccountViewAccordionEmailTitle, string FindAccountViewEmailHint, string FindAccountViewEmailHelpText, string FindAccountViewEmailErrorMessage, string FindAccountViewEmailZipHint,
            string FindAccountViewEmailZipHelpText, string FindAccountViewEmailZipErrorMessage, string FindAccountViewEmailButton, string PaymentLocationsViewSearchBarHint, string HomePageManageTabText, string HomePageMoreTabText, string HomePageOutagesTabText,
            string HomePagePaymentsTabText, string HomePageSignOutText, string HomePageBackText, string PaymentLocationsListViewTitle, string TermsAndConditionsViewModelTitle, string SwitchAccountViewTitle, string ApplicationSettingsTitle, string UserProfileViewTitle,
            string AccountMeterReadViewTitle, string AccountNotificationViewTitle, string UserProfileViewCustomerNumberText, string UserProfileViewLogoutButton, string UserProfileRemoveAccountSuccessMessage, string AccountPayByCheckViewPleaseFindAccountTxt, string AccountPayByCheckViewTotalDueTxt,
            string AccountPayByCheckViewLateChargeFeeTxt, string AccountPayByCheckViewLastPaymentOfTxt, string AccountPayByCheckViewMadeOnTxt, string AccountPayByCheckViewBankRoutingNumberHint, string AccountPayByCheckViewBankRoutingNumberErrorMsg,
            string AccountPayByCheckViewBankAccountHint, string AccountPayByCheckViewPaymentAmountTxt, string AccountPayByCheckViewAmountToPayHint, string AccountPayByCheckViewAmountToPayHelperText, string AccountPayByCheckViewContributeTxt, string AccountPayByCheckViewToNeighborTxt,
            string AccountPayByCheckViewPaymentDateTxt, string AccountPayByCheckViewEmailHint, string AccountPayByCheckViewEmailHelperTxt, string AccountPayByCheckViewEmailErrorTxt, string AccountPayByCheckViewSubmitButton, string AccountPayByCheckViewAmountDueDropdownTxt,
            string AccountPayByCheckViewOtherDropdownTxt, string AccountPayByCheckViewNoNetworkErrorMsg, string AccountViewTotalDueTxt, string AccountViewLateChargesAddeedTxt, string AccountViewMakePaymentBtn, string AccountViewViewBillBtn, string AccountViewMeterNumberTxt,
            string AccountViewEstimatedTxt, string AccountViewActualTxt, string AccountViewViewUsageBtn, string AccountViewMeterReadingBtn, string AccountViewViewAccountDeatailsTxt, string AccountViewViewBudgetBillingDeatailsTxt, string AccountViewViewPaymentAgreementTxt,
            string AccountViewProgramEnrollmentEligliblityTxt, string AccountViewNoRecentActivityTxt, string AccountViewViewAllActivityTxt, string AccountViewUpdateWalletButtonText, string AccountEnrolledAutoPayText, string AccountUnEnrolledAutoPayText,
            string AccountEnrolledEBillText, string AccountUnEnrolledEBillText, string AccountEnrolledBudgetBillingText, string AccountUnEnrolledBudgetBillingText, string AccountEnrolledPaymentAgreementText, string AccountUnEnrolledPaymentAgreementText,
            string TotalCurrentChargesText, string AccountViewLastPaymentText, string AccountViewMadeOnText, string AccountViewWelcomeText, string AccountViewReportOutageText, string AccountViewMeterReadScheduleText, string AccountViewUsageText,
            string AccountViewCurrentChargesText, string AccountViewMoreText, string AccountViewPaymentsTakeText, string AccountViewDueNowText, string AccountViewAccountPastDueText, string AccountViewYourAccountHasPastDueText,
            string AccountViewAvoidCollectionsText, string AccountViewEnrollPaymentAgreementText, string AccountViewFTNText, string AccountViewFTNIssuedText, string AccountViewServiceAtRiskText, string AccountViewServiceDisconnectedText,
            string AccountViewServiceDisconnectedDesc, string AccountViewToRestoreServicesText, string ContactCenterMonToFriText, string ContactCenterSatText, string ContactCenterMonToFriTime, string ContactCenterSatTime,
            string AccountViewPaymentScheduledText, string AccountViewPastDueText, string AccountViewAverageDailyCostText, string AccountViewPaperlessBillingTxt, string AccountPaymentMethodsText, string AccountViewEnergySuppliersText,
            string AccountBillViewTitle, string AccountActivityViewTitle, string AccountActivityViewRadioAll, string AccountActivityViewRadioBills, string AccountActivityViewRadioPayments, string AccountActivityViewRadioOnBillFinancing,
            string AccountActivityViewSearch, string AccountActivityViewNoActivityText, string AccountActivityViewDisplayText, string AccountActivityViewExportText, string AccountActivityViewBillText, string AccountActivityViewDocumentSavedText,
            string AccountActivityViewDocumentSavedDescriptionText, string AccountActivityViewOkText, string AccountActivityBillingViewBillingHigherMsg, string AccountActivityBillingViewBillingLowerMsg, string AccountActivityViewBillingSameMsg,
            string AccountActivityElectricChargesTitle, string AccountActivityGasChargesTitle, string AccountActivityChargesTitle, string AccountActivityRecentActivityText, string AccountActivityPleaseAllowText, string AccountViewViewLinkText,
            string OutageSummaryViewTotalCustomersOutTxt, string OutageSummaryViewTotalOutagesTxt, string OutageSummaryViewTownTxt, string OutageSummaryViewOutTxt, string OutageSummaryViewETRTxt, string OutageSummaryViewLastUpdatedTxt, string OutageSummaryViewBeingReevaluatedTxt,
            string OutageSummaryViewPendingTxt, string OutageSummaryViewUnknownTxt, string OutageSummaryViewAssessingTxt, string OutageBeingReevaluatedText, string OutageNoElectricServiceText, string OutageAccountClosedText, string AccountOutageReceiveUpdatesText, string AccountOutageTextAlertSignUpText,
            string AccountOutageConfirmationViewTitle, string AccountOutageConfirmationViewErrorTitle, string AccountOutageConfirmationViewErrorMessage, string AccountOutageConfirmationViewErrorOK,
            string AccountOutageConfirmationViewOutageReportedMessage, string AccountOutageConfirmationViewStatyAwayMessage, string AccountOutageConfirmationViewDoYouWantUpdateText, string AccountOutageConfirmationViewSetupBtn, string AccountDetailsViewTitle,
            string AccountDetailsViewAccountNumberTxt, string AccountDetailsViewServiceSinceTxt, string AccountDetailsViewNextMeterReadTxt, string AccountDetailsViewMeterNumberTxt, string AccountDetailsViewAverageDemandTxt, string AccountDetailsViewElectricEnergySupplierTxt,
            string AccountDetailsViewGasEnergySupplierTxt, string AccountDetailsViewGoodNeighborFundTxt, string AccountDetailsViewLastPaymentContributionTxt, string AccountDetailsViewYTDContributionsTxt, string AccountDetailsViewHeatingTxt, string AccountDetailsViewNonHeatingTxt,
            string AccountDetailsViewEnergySupplierTxt, string AccountDetailsViewCDGStatusTxt, string AccountDetailsViewCDGStartDateTxt, string AccountDetailsViewCDGEndDateTxt, string AccountDetailsViewMeterInfoTxt, string AccountDetailsViewNextMetetReadTxt,
            string AccountDetailsViewHavntEnrollTxt, string AccountDetailsViewMeterPODIDTxt, string AccountDetailsViewMeterNumber1Txt, string AccountDetailsViewServiceSince1Txt, string AccountDetailsViewAverageDemand1Txt, string AccountDetailsViewERTOptoutTxt,
            string AccountDetailsViewGoodNeighborFund1Txt, string AccountDetailsViewGoodNeighborFundLastPaymentTxt, string AccountDetailsViewGoodNeighborFundYTDTxt, string AccountDetailsViewRatesAndSupplyTxt, string AccountDetailsViewResidentialText, string AccountDetailsViewNonResidentialText,
            string AccountDetailsViewEnrolledText, string AccountDetailsViewNotEnrolledText, string AccountDetailsViewElectricText, string AccountDetailsViewHeatingText, string AccountDetailsViewNonHeatingText, string AccountDetailsViewGasText, string AccountDetailsViewRateTypeText, string AccountDetailsViewCompanyName,
            string AccountDetailsViewYesText, string AccountDetailsViewNoText, string ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt, string ProgramEnrollmentAndEligibilityViewMsg, string ProgramEnrollmentAndEligibilityViewTitle,
            string AccountViewElectricUsageTxt, string AccountViewGasUsageTxt, string AccountViewGasNoErrorTitle, string AccountViewGasNoErrorMsg, string AccountViewGasNoErrorOK, string AccountViewNoUsageForThisAccountTxt, string AccountViewElectricSupplyTxt,
            string AccountViewElectricDeliveryTxt, string AccountViewGasSupplyTxt, string AccountViewGasDeliveryTxt, string AccountViewTaxesTxt, string AccountViewOtherTxt, string AccountUsageViewTitle, string AccountUsageViewElectricTitle, string AccountUsageViewGasTitle,
            string AccountUsageViewMeterNumberTxt, string AccountUsageViewEstimatedTxt, string AccountUsageViewActualTxt, string AccountUsageViewCostTxt, string AccountUsageViewNextMeterReadDateTxt, string AccountUsageViewBillDateColoumTxt,
            string AccountUsageViewMonthsColoumTxt, string AccountUsageViewUsageColoumTxt, string AccountUsageViewBillCostColoumTxt, string AccountUsageViewYAxisCostTxt, string AccountUsageViewYAxisElectricUsageTxt, string AccountUsageViewYAxisGasUsageTxt,
            string AccountUsageViewNoUsageMsg, string AccountUsageViewUsageHigherMsg, string AccountUsageViewUsageLowerMsg, string AccountUsageViewUsageSameMsg, string AccountBillingPeriodText, string AccountUsageViewGasUsageHigherMsg, string AccountUsageViewGasUsageLowerMsg,
            string AccountUsageViewGasUsageSameMsg, string AccountMeterLabelText, string AccountViewMoreLinkText, string AccountViewLessLinkText, string AccountViewTypeTxt, string AccountViewDetailsTxt, string AccountViewStatusTxt, string AccountViewAmountTxt,
            string AccountViewErrorTitle, string AccountViewErrorMsg, string AccountViewErrorOK, string AccountBudgetBillingDetailsViewTitle, string AccountBudgetBillingDetailsViewAdjustmentMonthTxt,
            string AccountBudgetBillingDetailsViewMonthlyAmountTxt, string AccountBudgetBillingDetailsViewTotalChargesTxt, string AccountBudgetBillingDetailsViewTotalPaymentsTxt, string AccountBudgetBillingDetailsViewBalanceTxt, string AccountBudgetBillingDetailsViewSummaryTxt,
            string AccountBudgetBillingDetailsViewLearnMoreTxt, string AccountBudgetBillingDetailsViewActualUsageTxt, string AccountBudgetBillingDetailsViewPresentTxt, string AccountBudgetBillingDetailsViewUnEnrollTxt, string AccountBudgetBillingDetailsViewContactNumberTxt,
            string AccountMeterReadTermAndConditionViewMsg1, string AccountMeterReadTermAndConditionViewMsg2, string AccountMeterReadTermAndConditionViewAgreeBtn, string AccountMeterReadTermAndConditionViewThankYouLbl, string AccountMeterReadTermAndConditionViewSuccessLbl, string AccountMeterReadTermAndConditionViewCloseBtn,
            string AccountMeterReadTermAndConditionViewTitle, string AccountMeterReadTermAndConditionViewErrorTitle, string AccountMeterReadTermAndConditionViewErrorOK, string AccountMeterReadTermAndConditionViewErrorMsg1,
            string AccountMeterReadTermAndConditionViewErrorMsg2, string AccountNotificationViewTitle1, string AccountNotificationViewErrorTitle, string AccountNotificationViewErrorOK, string AccountNotificationViewErrorMsg, string AccountOutageViewErrorMsg1, string AccountOutageViewErrorMsg2,
            string AccountPayByCheckConfirmationViewMsg1, string AccountPayByCheckConfirmationViewMsg2, string AccountPayByCheckConfirmationViewMsg3, string AccountPayByCheckConfirmationViewMsg4, string AccountPayByCheckConfirmationViewTitle,
            string AccountPaymentAgreementDetailsViewTitle, string AccountPaymentAgreementDetailsViewDateOfferedTxt, string AccountPaymentAgreementDetailsViewDateSignedTxt, string AccountPaymentAgreementDetailsViewAmountOwedTxt, string AccountPaymentAgreementDetailsViewNumberPaymentsTxt,
            string AccountPaymentAgreementDetailsViewDateofNextTxt, string AccountPaymentAgreementDetailsViewDateDueTxt, string AccountPaymentAgreementDetailsViewStatusTxt, string AccountPaymentAgreementDetailsViewAmountDueTxt, string AccountPaymentAgreementDetailsViewAmountPaidTxt, string AccountSettingsViewPhoneNumberTxt,
            string AccountSettingsViewAddressLine1Txt, string AccountSettingsViewAddressLine2Txt, string AccountSettingsViewCityTxt, string AccountSettingsViewUpdateTxt, string AccountSettingsViewStateTxt, string AccountSettingsViewZipTxt,
            string ContactChatViewCHATTxt, string ContactChatViewAvailableHoursTxt, string ContactChatViewMessageTxt, string ContactChatViewLearnMoreTxt, string FindAccountSelectAccountViewTitle,
            string FindAccountSelectAccountViewNoAccountMsg, string NonUserAccountAssociationView, string StreetlightOutageViewTitle, string AutomaticPaymentTitleText, string BillingAndPaymentHistoryTitleText,
            string AccountClosedStatusText, string AccountPayByCheckViewFindAccountToPay, string LoginviewInvalidLoginFailedAlertTitle, string LoginviewInvalidLoginFailedAlertMsg, string LoginviewInvalidLoginFailedAlertOK,
            string LoginviewUnknownErrorAlertTitle, string LoginviewUnknownErrorAlertMsg, string LoginviewUnknownErrorAlertOk, string SpecialProgramEnumDepartmentofSocialServicesDSS,
            string SpecialProgramEnumElderlyBlindandDisabledEBD, string SpecialProgramEnumExtraSecurityPlanESP, string SpecialProgramEnumGoodNeighbourFundContributorGNFC,
            string SpecialProgramEnumGoodNeighborFundRecipientGNFR, string SpecialProgramEnumHomeEnergyAssistanceProgramHEAP, string SpecialProgramEnumLowIncomeBillDiscountProgramLIBDP, string SpecialProgramEnumLifeSupportEquipmentLSE,
            string SpecialProgramEnumMedicalOrHospitalizationNote, string SpecialProgramEnumPublicAssistance, string SpecialProgramEnumSelfAttest, string SpecialProgramEnumSupplementalSecurityIncomeSSI,
            string SpecialProgramEnumSpecialCode, string SpecialProgramEnumVeteranOrActiveMilitary, string SpecialProgramEnumUnknownValue, string AccountInfoViewConnectionErrorAlertTitle,
            string AccountInfoViewConnectionErrorAlertMsg, string AccountInfoViewConnectionErrorAlertOK, string AccountViewTooltipTo, string AccountUsageViewTooltipTo, string SettingPageFaceIdLabelText,
            string FaceIdAccessTitleText, string FaceIdAccessDescriptionText, string UserProfileChnagePasswordTitle, string UserProfileCurrentPasswordHint, string UserProfileNewPasswordHint,
            string UserProfileNewPasswordError, string UserProfileViewDeleteText, string UserProfileViewMessageText, string UserProfileConfirmPasswordHint, string UserProfileSuccessEmailChangeDescription, string UserProfileOTPTitleDescription,
            string UserProfileChangeEmailTitle, string UserProfileChangeEmailHint, string UserProfileChangeEmailError, string ManageAccountTitleText, string DeleteProfileAccordionTitleText,
            string DeleteProfileFirstDescriptionText, string DeleteProfileDeleteButtonText, string DeleteProfileSecondDescriptionText, string DeleteProfileThirdDescriptionText,
            string DeleteProfileStopServiceButtonText, string DeleteProfileSuccessDescriptionText, string DeleteProfilePopUpQuestionText, string DeleteProfilePopUpDescriptionText,
            string UserManageAccountPopUpDescriptionText, string AccountAssociationButtonText, string AccountViewDateText, string AccountViewTypeText, string AccountViewMeterReadingInfoText,
            string AccountTextAlertText, string AccountViewMeterReadingActualText, string AccountViewMeterReadingEstimatedText, string UserProfileConfirmPasswordError, string UserProfileSubmitButton,
            string UserProfileSuccessAlertTitle, string UserProfileSuccessAlertPasswordDescription, string AccountDetailsViewNoneText, string AccountDetailsViewERTEnabledText, string AccountDetailsViewERTDisbledText,
            string AccountDetailsViewUnknownValueText, string AccountAssociationViewAccodianPhoneTitleText, string AccountAssociationViewAccodianAccountTitleText, string AccountAssociationViewAccodianEmailTitleText,
            string AccountAssociationViewPhoneHintText, string AccountAssociationViewPhoneHelperText, string AccountAssociationViewPhoneErrorText, string AccountAssociationViewAccountHintText, string AccountAssociationViewAccountHelperText,
            string AccountAssociationViewAccountErrorText, string AccountAssociationViewEmailHintText, string AccountAssociationViewEmailHelperText, string AccountAssociationViewEmailErrorText, string AccountAssociationViewZipHintText,
            string AccountAssociationViewZipHelperText, string AccountAssociationViewZipErrorText, string AccountAssociationViewSearchText, string AccountAssociationViewSubmitText, string AccountAssociationViewSelectAccountTitleText,
            string AccountAssociationViewAccountText, string AccountAssociationViewAddressText, string AccountAssociationViewMeAtText, string AccountAssociationViewOTPEntryTitleText, string AccountAssociationViewOTPHintText,
            string AccountAssociationViewOTPHelperText, string AccountAssociationViewRelationshipTitleText, string AccountAssociationViewBillAuthorizedText, string AccountAssociationViewCoResponsibleText,
            string AccountAssociationViewTitleText, string AccountAssociationViewOTPMessageText, string AccountAssociationViewOTPTitleText, string AccountAssociationViewSuccessTitleText, string AccountAssociationViewSuccessMessageText,
            string BudgetBillingTitle, string BudgetBillingEnrolledTitleText, string BudgetBillingEnrolledDescriptionText, string BudgetBillingEnrolledContactNumber, string BudgetBillingDoneButtonText, string BudgetBillingAgreeButtonText,
            string BudgetFirstDescription, string BudgetFirstTitle, string BudgetSecondDescription, string BudgetSecondTitle, string BudgetThirdDescription, string BudgetThirdTitle, string BudgetFourthDescription, string BudgetIssuedText,
            string OutstandingBalanceTitleText, string OutstandingBalanceFirstText, string OutstandingBalanceSecondText, string PaperlessBillingTitleText, string PaperlessBillingEnrollButtonText, string PaperlessBillingSubmitButtonText,
            string PaperlessBillingSuccessfulEnrolledText, string PaperlessBillingSuccessfulUnenrolledText, string PaperlessBillingUnenrollTitleText, string PaperlessBillingUnenrolledFirstDescritpionText, string PaperlessBillingUnenrolledSecondDescritpionText,
            string PaperlessBillingEnrollFirstDescription, string PaperlessBillingEnrollSecondDescription, string PaperlessBillingEnrollThirdDescription, string EzPayUrl, string UpdateWalletTitleText, string AccountBDEPaymentTitleText,
            string AccountUpdateWalletTitleText, string AccountAutoPayTitleText, string PaymentDetailPageTitle, string PaymentDetailAccountNumberText, string PaymentDetailPaymentIDText, string PaymentDetailPagePaymentDateText, string PaymentDetailPageConfirmationText,
            string PaymentDetailPageAmountText, string PaymentDetailPagePaymentAccountText, string PaymentDetailPagePaidWithText, string PaymentDetailPagePaidByText, string PaymentDetailPageStatusText, string ForgetPasswordOTPEntryHelpText, string ForgetPasswordOTPHelperText,
            string ForgetPasswordShowPasswordRequirementText, string PasswordResetButtonText, string EVChargingLocationsTitle, string ManageAccountPageTitleText, string ManageAccountAccountsAccordionTitleText, string ManageAccountBudgetAndBillingAccordionTitleText,
            string ManageAccountNotificationAccordionTitleText, string ManageAccountSubmitMeterReadingTitleText, string ManageAccountCustomerProfileText, string ManageAccountBillingAndPaymentHistoryText, string ManageAccounteBillsText, string ManageAccountAutomaticPaymentText,
            string ManageAccountMyWalletText, string ManageAccountBudgetBillingText, string ManageAccountPaymentAgreementText, string ManageAccountTextNotificationText, string ManageAccountEnrolledTextNotificationText, string ManageAccountUnEnrolledTextNotificationText,
            string StartStopServiceAccordianTitleText, string StopServiceText, string StartServiceText, string TransferServiceText, string AccountRegistrationPageOTPHintText, string AccountRegistrationPageTitleText, string AccountRegistrationPageEmailText,
            string AccountRegistrationPageEmailHintText, string AccountRegistrationPagePasswordText, string AccountRegistrationPagePasswordRequirementText, string AccountRegistrationPageCreateButtonText, string AccountRegistrationPageBackToSinginText,
            string AccountRegistrationPageOTPText, string AccountRegistrationPageVerifyOTPButtonText, string AccountRegistrationPageThankYouText, string AccountRegistrationPageSuccessFirstLineText, string AccountRegistrationPageSuccessSecondLineText, string AccountRegistrationPageSuccessThirdLineText,
            string AccountRegistrationPageBackText, string PasswordRequirementEightCharactersText, string PasswordRequirementNumberText, string PasswordRequirementSymbolText, string PasswordRequirementLowercaseText, string PasswordRequirementUppercaseText,
            string AccountRegistrationEmailErrorText, string AccountRegistrationUserExistText, string HelpPageTitleText, string HelpPageForgotPasswordAccordionText, string HelpPageForgotNoAccessAccordionText, string HelpPageForgotIssueAccordionText,
            string HelpPageGoToText, string HelpPageSignInText, string HelpPageAndText, string HelpPageNoteText, string HelpPageNoteDetailsText, string HelpPageIfYouText, string HelpPageForgotPasswordText, string HelpPageRegisterText,
            string HelpPageDifferentEmailText, string HelpPageContactUsText, string HelpPageFurtherAssistanceText, string ContactInfoTitleText, string ContactInfoPhoneText, string ContactInfoPrimaryText, string ContactInfoMobileText, string ContactInfoHomeText,
            string ContactInfoOtherText, string ContactInfoSaveText, string ContactInfoMailingAddressText, string ContactInfoStreetAddressText, string ContactInfoStreetAddressSecondLineText, string ContactInfoCityText, string ContactInfoStateText, string ContactInfoCountryText,
            string ContactInfoZipCodeText, string ContactInfoEmergencyContactText, string ContactInfoFirstNameText, string ContactInfoLastNameText, string ContactInfoPhoneNumberText, string ContactInfoOtherOccupantText, string ContactInfoFiveDigitsText,
            string PhoneSaveSuccessMessage, string AddressSaveSuccessMessage, string EmergencySaveSuccessMessage, string OccupantSaveSuccessMessage, string UserRegistrationPageTitleText, string UserRegistrationPageTitleDescriptionText,
            string UserRegistrationPageSearchByText, string UserRegistrationPageSelectText, string UserRegistrationPageCustomerNumberText, string UserRegistrationPageCustomerNumberHelpText, string UserRegistrationPageCustomerNumberErrorText,
            string UserRegistrationPageZipCodeText, string UserRegistrationPageZipCodeHelpText, string UserRegistrationPageZipCodeErrorText, string UserRegistrationPageSSNText, string UserRegistrationPageSSNErrorText,
            string UserRegistrationPageSSNHelpText, string UserRegistrationPageLastNameText, string UserRegistrationPageAccountNumberText, string UserRegistrationPageAccountNumberHelpText, string UserRegistrationPageAccountNumberErrorText,
            string UserRegistrationPagePhoneNumberText, string UserRegistrationPagePhoneNumberHelpText, string UserRegistrationPagePhoneNumberErrorText, string UserRegistrationPageEmailText, string UserRegistrationPageEmailHelpText,
            string UserRegistrationPageEmailErrorText, string UserRegistrationPageSubmitButtonText, string UserRegistrationPageNotCustomerText, string UserRegistrationPageNotCustomerButtonText, string UserRegistrationPageOTPText,
            string UserRegistrationPageOTPHelpText, string UserRegistrationPageBackButtonText, string UserRegistrationPageSelectOTPText, string UserRegistrationPageCustomerNotFoundText, string CustomerNumberText, string AccountNumberText,
            string PhoneNumberText, string SSNText, string EmailText, string MainPageQuadeLixText, string MainPageSignInText, string MainPageHomeText, string GuestViewWelcomeText, string GuestViewOutageText, string GuestViewPayBillText,
            string GuestViewPayInPersonText, string GuestContactUsText, string GuestEVMapText, string GuestViewSettingText, string GuestViewLookingForText, string GuestViewSignInText, string GuestViewOrText, string GuestRegisterForText,
            string FindAccountReportText, string FindAccountViewZipCodeText, string FindAccountViewPhoneNumberText, string FindAccountViewOutagesText, string FindAccountOutageMap, string FindAccountCountyOutageText,
            string FindAccountReportStreetLightOutageText, string PaymentLocationErrorText, string PaymentLocationErrorMessageText, string PaymentLocationOkText, string AutoPayViewMessageText, string AutoPayViewPastDueText,
            string AutoPayViewMakePaymentText, string AutoPayAccountCurrentText, string AutoPayViewPaymentAgreementText, string AutoPayViewAccountInfoText, string AutoPayViewOrText, string AutoPayViewBillingPaymentText, string AutoPayViewDashboardText,
            string GoodMorningText, string GoodAfternoonText, string GoodEveningText, string ViewAccountText, string ViewOutageText, string ViewUsageText, string ViewBillingText, string ViewPayInPersonText,
            string ViewContactUsText, string ViewEVMapText, string ViewSettingText)
        {
            // Each parameter shadows the property of the same name inside the constructor, so the
            // this-qualified left side is what reaches the property. Writing X = X would assign
            // the parameter to itself, which the compiler only warns about, and would leave the
            // property null.
            this.LoginviewEmailHint = LoginviewEmailHint;
            this.LoginviewEmailError = LoginviewEmailError;
            this.LoginviewPasswordHint = LoginviewPasswordHint;
            this.LoginviewRemembermeRadioText = LoginviewRemembermeRadioText;
            this.LoginviewSigninbuttonText = LoginviewSigninbuttonText;
            this.LoginviewContinueAsGuestText = LoginviewContinueAsGuestText;
            this.LoginviewForgotpasswordButton = LoginviewForgotpasswordButton;
            // The assignments are independent and can run in any order. This one appears in
            // parameter order, right after the forgotpassword button and before the two
            // expired-token entries.
            this.LoginviewInvalidLoginMessage = LoginviewInvalidLoginMessage;
            this.LoginviewExpiredTokenTitle = LoginviewExpiredTokenTitle;
            this.LoginviewExpiredTokenDescription = LoginviewExpiredTokenDescription;
            this.LoginViewSignInText = LoginViewSignInText;
            this.LoginViewOrText = LoginViewOrText;
            this.LoginViewCreateAccountText = LoginViewCreateAccountText;
            this.LoginViewEmailText = LoginViewEmailText;
            this.LoginViewEmailHintText = LoginViewEmailHintText;
            this.LoginViewPasswordText = LoginViewPasswordText;
            this.LoginViewFaceIDQuestionText = LoginViewFaceIDQuestionText;
            this.LoginViewCancelText = LoginViewCancelText;
            this.LoginViewYesText = LoginViewYesText;
            this.LoginViewBiometricsText = LoginViewBiometricsText;
            this.LoginViewPleaseLoginText = LoginViewPleaseLoginText;
            this.LoginViewErrorText = LoginViewErrorText;
            this.LoginViewBiometricErrorDescriptionText = LoginViewBiometricErrorDescriptionText;
            this.LoginViewOkText = LoginViewOkText;
            this.LoginViewFaceIDText = LoginViewFaceIDText;
            this.LoginViewHelpText = LoginViewHelpText;
            this.LoginViewFAQText = LoginViewFAQText;

            //GuestView
            this.GuestviewSigninButton = GuestviewSigninButton;
            // These guest assignments follow the same one-to-one copy. Their order in the body has
            // no effect on the result.
            this.GuestviewPaymentButton = GuestviewPaymentButton;
            this.GuestviewOutageButton = GuestviewOutageButton;
            this.GuestviewEnterreadingButton = GuestviewEnterreadingButton;
            this.GuestviewContactusButton = GuestviewContactusButton;
            this.GuestviewSettingsButton = GuestviewSettingsButton;

            //SettingsView
            this.SettingsviewAppsettingsText = SettingsviewAppsettingsText;
            this.SettingsviewAppsettingsDeatils = SettingsviewAppsettingsDeatils;

            this.SettingsviewPrivacyButton = SettingsviewPrivacyButton;
            // In the body, the terms assignment comes before the review assignment, while the
            // parameter list has them the other way round. Since each statement assigns by name,
            // both properties still receive their own argument.
            this.SettingsViewTermsAndConditionButton = SettingsViewTermsAndConditionButton;
            this.ReviewAppButtonText = ReviewAppButtonText;

            this.SettingPageActionSheetTitleText = SettingPageActionSheetTitleText;

            this.SettingPageActionSheetYesText = SettingPageActionSheetYesText;

            this.SettingsviewApplicationLanaguage = SettingsviewApplicationLanaguage;

            //PrivacyPolicyView
            this.PrivacypolicyviewTitle = PrivacypolicyviewTitle;


            //ForgotpasswordView
            this.ForgotpasswordviewTitle = ForgotpasswordviewTitle;

            this.ForgotpasswordviewEmailHint = ForgotpasswordviewEmailHint;

            this.ForgotpasswordviewEmailErrormessage = ForgotpasswordviewEmailErrormessage;

            this.ForgotpasswordviewMessage = ForgotpasswordviewMessage;

            this.ForgotpasswordviewSubmitButton = ForgotpasswordviewSubmitButton;

            //ContactUsView
            this.ContactViewEmailTitle = ContactViewEmailTitle;

            this.ContactViewPhoneTitle = ContactViewPhoneTitle;

            this.ContactViewMailTitle = ContactViewMailTitle;

            //Language Selection Page
            this.LanguageSelectionViewHeading = LanguageSelectionViewHeading;

            this.LanguageSelectionViewContinueButton = LanguageSelectionViewContinueButton;

            this.LanguageSelectionViewRadioEnglish = LanguageSelectionViewRadioEnglish;

            this.LanguageSelectionViewRadioSpanish = LanguageSelectionViewRadioSpanish;

            this.LanguageSelectionViewRadioAutomatic = LanguageSelectionViewRadioAutomatic;

            //StartPage
            this.StartPageServiceConnectionErrorMessage = StartPageServiceConnectionErrorMessage;

            this.StartPageAppstoreErrorTitle = StartPageAppstoreErrorTitle;

            this.StartPageAppstoreErrorMessage = StartPageAppstoreErrorMessage;

            this.StartPageAppstoreErrorOK = StartPageAppstoreErrorOK;

            //ContactPhoneView

            this.ContactPhoneViewEmergencyNumbers = ContactPhoneViewEmergencyNumbers;

            this.ContactPhoneViewEmergencyTime = ContactPhoneViewEmergencyTime;

            this.ContactPhoneViewElectricInterruption = ContactPhoneViewElectricInterruption;

            this.ContactPhoneViewTollFreeText = ContactPhoneViewTollFreeText;

            this.ContactPhoneViewTollLocalText = ContactPhoneViewTollLocalText;

            this.ContactPhoneViewHours = ContactPhoneViewHours;

            this.ContactPhoneViewTddTty = ContactPhoneViewTddTty;

            this.ContactPhoneViewNaturalGas = ContactPhoneViewNaturalGas;

            this.ContactPhoneViewCustomerContactText = ContactPhoneViewCustomerContactText;

            this.ContactPhoneViewCustomerContactDescription = ContactPhoneViewCustomerContactDescription;

            this.AgentCallbackTitle = AgentCallbackTitle;

            this.AgentCallBackFirstDescription = AgentCallBackFirstDescription;

            this.AgentCallBackSecondDescription = AgentCallBackSecondDescription;

            this.AgentCallBackButtonText = AgentCallBackButtonText;

            this.AgentCallBackNotAvailableText = AgentCallBackNotAvailableText;

            this.CallBackRequestPageTitle = CallBackRequestPageTitle;

            this.LiveChatPageTitle = LiveChatPageTitle;

            //MailingContactView
            this.ContactMailingViewOurMailingAddress = ContactMailingViewOurMailingAddress;

            this.ContactMailingViewOurMailingAddressLine1 = ContactMailingViewOurMailingAddressLine1;

            this.ContactMailingViewOurMailingAddressLine2 = ContactMailingViewOurMailingAddressLine2;

            this.ContactMailingViewOurMailingAddressLine3 = ContactMailingViewOurMailingAddressLine3;

            this.ContactMailingViewDescription = ContactMailingViewDescription;

            this.ContactMailingViewLocation1 = ContactMailingViewLocation1;

            this.ContactMailingViewLocation2 = ContactMailingViewLocation2;

            this.ContactMailingViewLocation3 = ContactMailingViewLocation3;

            this.ContactMailingViewLocation4 = ContactMailingViewLocation4;

            //ContactUsPage
            this.ContactUsPageEmergencyAccodianTitleText = ContactUsPageEmergencyAccodianTitleText;
            // The body assigns email and mail before phone, although the phone parameter comes
            // first. Reordering these statements changes nothing, because each one targets a
            // property by name.
            this.ContactUsPageEmailAccodianTitleText = ContactUsPageEmailAccodianTitleText;
            this.ContactUsPageMailAccodianTitleText = ContactUsPageMailAccodianTitleText;
            this.ContactUsPagePhoneAccodianTitleText = ContactUsPagePhoneAccodianTitleText;
            this.ContactUsPageLiveChatAccodianTitleText = ContactUsPageLiveChatAccodianTitleText;
            this.ContactUsPageSocialMediaAccodianTitleText = ContactUsPageSocialMediaAccodianTitleText;
            this.ConnectWithUsText = ConnectWithUsText;
            this.ContactUsPageLiveChatAvailabilityScheduleText = ContactUsPageLiveChatAvailabilityScheduleText;
            this.ContactUsPageLiveChatAvailableText = ContactUsPageLiveChatAvailableText;
            this.ContactUsPageLiveChatButtonText = ContactUsPageLiveChatButtonText;
            this.ContactUsPageLiveChatNotAvailableText = ContactUsPageLiveChatNotAvailableText;
            this.ContactUsPageTitleText = ContactUsPageTitleText;
            this.ContactUsPageOrText = ContactUsPageOrText;
            this.ContactUsPageDialText = ContactUsPageDialText;
            this.ContactUsPageOutageText = ContactUsPageOutageText;
            this.ContactUsPageReportOutageText = ContactUsPageReportOutageText;
            this.ContactUsPageHolidayScheduleText = ContactUsPageHolidayScheduleText;
            this.ContactUsPageSpeachImpairedText = ContactUsPageSpeachImpairedText;
            this.ContactUsPageCorporateDirectoryText = ContactUsPageCorporateDirectoryText;
            this.ContactUsPageMeterTamperingText = ContactUsPageMeterTamperingText;
            this.ContactUsPageUDigText = ContactUsPageUDigText;
            this.ContactUsPagePopUpTitleText = ContactUsPagePopUpTitleText;
            this.ContactUsPagePopUpJanText = ContactUsPagePopUpJanText;
            this.ContactUsPagePopUpFebText = ContactUsPagePopUpFebText;
            this.ContactUsPagePopUpAprilText = ContactUsPagePopUpAprilText;
            this.ContactUsPagePopUpMayText = ContactUsPagePopUpMayText;
            this.ContactUsPagePopUpJulyText = ContactUsPagePopUpJulyText;
            this.ContactUsPagePopUpSeptText = ContactUsPagePopUpSeptText;
            this.ContactUsPagePopUpNovText = ContactUsPagePopUpNovText;
            this.ContactUsPagePopUpDecText = ContactUsPagePopUpDecText;
            this.ContactUsPagePopUpNewYearText = ContactUsPagePopUpNewYearText;
            this.ContactUsPagePopUpPresidentDayText = ContactUsPagePopUpPresidentDayText;
            this.ContactUsPagePopUpGoodFridayText = ContactUsPagePopUpGoodFridayText;
            this.ContactUsPagePopUpMemorialText = ContactUsPagePopUpMemorialText;
            this.ContactUsPagePopUpIndependenceDayText = ContactUsPagePopUpIndependenceDayText;
            this.ContactUsPagePopUpLaborDayText = ContactUsPagePopUpLaborDayText;
            this.ContactUsPagePopUpThanksgivingText = ContactUsPagePopUpThanksgivingText;
            this.ContactUsPagePopUpDayAfterThanksgivingText = ContactUsPagePopUpDayAfterThanksgivingText;
            this.ContactUsPagePopUpChristmasEveText = ContactUsPagePopUpChristmasEveText;
            this.ContactUsPagePopUpChristmasDayText = ContactUsPagePopUpChristmasDayText;
            this.ContactUsPagePopUpHoliadyScheduleText = ContactUsPagePopUpHoliadyScheduleText;
            this.ContactUsPagePopUpEmergencyText = ContactUsPagePopUpEmergencyText;
            this.ContactUsPagePopUpMLKText = ContactUsPagePopUpMLKText;
            this.ContactUsPageVOCTitleText = ContactUsPageVOCTitleText;
            this.ContactUsPageVOCDescriptionText = ContactUsPageVOCDescriptionText;
            this.ContactUsPageLearnMoreText = ContactUsPageLearnMoreText;

            //AccountOutageView
            this.AccountOutageViewTitle = AccountOutageViewTitle;

            //OutageMapView
            this.OutageMapViewTitle = OutageMapViewTitle;


            //OutageSummaryView
            this.OutageSummaryViewTitle = OutageSummaryViewTitle;


            //AccountPayByCheckView
            this.AccountPayByCheckViewTitle = AccountPayByCheckViewTitle;

            //PaymentLocationsView
            this.PaymentLocationsViewTitle = PaymentLocationsViewTitle;

            //OutageView
            this.OutageViewFindAccountToCheckButton = OutageViewFindAccountToCheckButton;

            this.OutageViewPleaseFindToContinueText = OutageViewPleaseFindToContinueText;

            this.OutageViewNoActiveOutageAtText = OutageViewNoActiveOutageAtText;

            this.OutageViewWePredictOutageAtText = OutageViewWePredictOutageAtText;

            this.OutageViewOutageReportedAtText = OutageViewOutageReportedAtText;

            this.OutageViewReportOutageThisLocationText = OutageViewReportOutageThisLocationText;

            this.OutageViewConfirmOutageThisLocationText = OutageViewConfirmOutageThisLocationText;
            this.OutageViewIsText = OutageViewIsText;
            this.OutageViewTheBestNumberText = OutageViewTheBestNumberText;
            this.OutageViewEnterAlternativeNumberText = OutageViewEnterAlternativeNumberText;
            this.OutageViewAlternativeNumberHint = OutageViewAlternativeNumberHint;
            this.OutageViewAlternativeNumberErrorMessage = OutageViewAlternativeNumberErrorMessage;
            this.OutageViewDonotCallText = OutageViewDonotCallText;
            this.OutageViewYouWillReceiveCallText = OutageViewYouWillReceiveCallText;
            this.OutageViewReportOutageButton = OutageViewReportOutageButton;
            this.OutageViewConfirmOutageButton = OutageViewConfirmOutageButton;
            this.OutageViewEtrText = OutageViewEtrText;
            this.OutageViewPendingText = OutageViewPendingText;
            this.OutageViewStatusText = OutageViewStatusText;
            this.OutageViewNotesText = OutageViewNotesText;
            this.OutageViewNA = OutageViewNA;
            this.OutageViewYesToggle = OutageViewYesToggle;
            this.OutageViewNoToggle = OutageViewNoToggle;
            this.OutageViewCallQuestionText = OutageViewCallQuestionText;
            this.OutageViewYesAtText = OutageViewYesAtText;
            this.OutageViewYesButDifferentText = OutageViewYesButDifferentText;
            this.OutageViewPhoneNumberText = OutageViewPhoneNumberText;

            //OutageStatusView

            this.OutageStatusViewTitleText = OutageStatusViewTitleText;

            this.OutageLocationText = OutageLocationText;
            // This is where the OutageEtaText parameter lands in the OutageEtrText property.
            // Renaming either side without the other breaks the link: renaming the parameter alone
            // leaves this line reading a name that no longer exists and fails to compile.
            this.OutageEtrText = OutageEtaText;

            //FindAccountView
            this.FindAccountViewTitle = FindAccountViewTitle;

            this.FindAccountViewNoAccountAlertTitle = FindAccountViewNoAccountAlertTitle;

            this.FindAccountViewNoAccountAlertDescription = FindAccountViewNoAccountAlertDescription;

            this.FindAccountViewNoAccountAlertButton = FindAccountViewNoAccountAlertButton;

            this.FindAccountViewNoAccountExceptionTitle = FindAccountViewNoAccountExceptionTitle;

            this.FindAccountViewNoAccountExceptionDescription = FindAccountViewNoAccountExceptionDescription;

            this.FindAccountViewNoAccountExceptionButton = FindAccountViewNoAccountExceptionButton;

            this.FindAccountViewLoginForFullAccessText = FindAccountViewLoginForFullAccessText;

            this.FindAccountViewSignInCreateButton = FindAccountViewSignInCreateButton;

            this.FindAccountViewAccordionPhoneTitle = FindAccountViewAccordionPhoneTitle;

            this.FindAccountViewPhoneHint = FindAccountViewPhoneHint;

            this.FindAccountViewPhoneHelpText = FindAccountViewPhoneHelpText;

            this.FindAccountViewPhoneErrorMessage = FindAccountViewPhoneErrorMessage;

            this.FindAccountViewZipHint = FindAccountViewZipHint;

            this.FindAccountViewZipHelpText = FindAccountViewZipHelpText;

            this.FindAccountViewZipErrorMessage = FindAccountViewZipErrorMessage;

            this.FindAccountViewPhoneSearchButton = FindAccountViewPhoneSearchButton;

            this.FindAccountViewAccordionAccountNumberTitle = FindAccountViewAccordionAccountNumberTitle;

            this.FindAccountViewAccountNumberHint = FindAccountViewAccountNumberHint;

            this.FindAccountViewAccountNumberHelpText = FindAccountViewAccountNumberHelpText;

            this.FindAccountViewAccountNumberErrorMessage = FindAccountViewAccountNumberErrorMessage;

            this.FindAccountViewAccountZipHint = FindAccountViewAccountZipHint;

            this.FindAccountViewAccountZipHelpText = FindAccountViewAccountZipHelpText;

            this.FindAccountViewAccountZipErrorMessage = FindAccountViewAccountZipErrorMessage;

            this.FindAccountViewAccountNumberButton = FindAccountViewAccountNumberButton;

            this.FindAccountViewAccordionEmailTitle = FindAccountViewAccordionEmailTitle;

            this.FindAccountViewEmailHint = FindAccountViewEmailHint;

            this.FindAccountViewEmailHelpText = FindAccountViewEmailHelpText;

            this.FindAccountViewEmailErrorMessage = FindAccountViewEmailErrorMessage;

            this.FindAccountViewEmailZipHint = FindAccountViewEmailZipHint;

            this.FindAccountViewEmailZipHelpText = FindAccountViewEmailZipHelpText;

            this.FindAccountViewEmailZipErrorMessage = FindAccountViewEmailZipErrorMessage;

            this.FindAccountViewEmailButton = FindAccountViewEmailButton;

            //PaymentLocationsView

            this.PaymentLocationsViewSearchBarHint = PaymentLocationsViewSearchBarHint;

            //HomePage
            this.HomePageManageTabText = HomePageManageTabText;
            this.HomePageMoreTabText = HomePageMoreTabText;
            this.HomePageOutagesTabText = HomePageOutagesTabText;
            this.HomePagePaymentsTabText = HomePagePaymentsTabText;
            this.HomePageSignOutText = HomePageSignOutText;
            this.HomePageBackText = HomePageBackText;

            //PaymentLocationsListView

            this.PaymentLocationsListViewTitle = PaymentLocationsListViewTitle;

            //TermsAndConditionView

            this.TermsAndConditionsViewModelTitle = TermsAndConditionsViewModelTitle;

            //SwitchAccountView

            this.SwitchAccountViewTitle = SwitchAccountViewTitle;

            //ApplicationSettingsView

            this.ApplicationSettingsTitle = ApplicationSettingsTitle;

            //UserProfileView

            this.UserProfileViewTitle = UserProfileViewTitle;

            //AccountMeterReadView
            this.AccountMeterReadViewTitle = AccountMeterReadViewTitle;

            //AccountNotificationView
            this.AccountNotificationViewTitle = AccountNotificationViewTitle;
            // These user-profile assignments sit under the notification heading in the body,
            // matching where their parameters fall in the list.
            this.UserProfileViewCustomerNumberText = UserProfileViewCustomerNumberText;

            this.UserProfileViewLogoutButton = UserProfileViewLogoutButton;

            this.UserProfileRemoveAccountSuccessMessage = UserProfileRemoveAccountSuccessMessage;

            //AccountPayByCheckView
            this.AccountPayByCheckViewPleaseFindAccountTxt = AccountPayByCheckViewPleaseFindAccountTxt;

            this.AccountPayByCheckViewTotalDueTxt = AccountPayByCheckViewTotalDueTxt;

            this.AccountPayByCheckViewLateChargeFeeTxt = AccountPayByCheckViewLateChargeFeeTxt;

            this.AccountPayByCheckViewLastPaymentOfTxt = AccountPayByCheckViewLastPaymentOfTxt;

            this.AccountPayByCheckViewMadeOnTxt = AccountPayByCheckViewMadeOnTxt;

            this.AccountPayByCheckViewBankRoutingNumberHint = AccountPayByCheckViewBankRoutingNumberHint;

            this.AccountPayByCheckViewBankRoutingNumberErrorMsg = AccountPayByCheckViewBankRoutingNumberErrorMsg;

            this.AccountPayByCheckViewBankAccountHint = AccountPayByCheckViewBankAccountHint;

            this.AccountPayByCheckViewPaymentAmountTxt = AccountPayByCheckViewPaymentAmountTxt;

            this.AccountPayByCheckViewAmountToPayHint = AccountPayByCheckViewAmountToPayHint;

            this.AccountPayByCheckViewAmountToPayHelperText = AccountPayByCheckViewAmountToPayHelperText;

            this.AccountPayByCheckViewContributeTxt = AccountPayByCheckViewContributeTxt;

            this.AccountPayByCheckViewToNeighborTxt = AccountPayByCheckViewToNeighborTxt;

            this.AccountPayByCheckViewPaymentDateTxt = AccountPayByCheckViewPaymentDateTxt;

            this.AccountPayByCheckViewEmailHint = AccountPayByCheckViewEmailHint;

            this.AccountPayByCheckViewEmailHelperTxt = AccountPayByCheckViewEmailHelperTxt;

            this.AccountPayByCheckViewEmailErrorTxt = AccountPayByCheckViewEmailErrorTxt;

            this.AccountPayByCheckViewSubmitButton = AccountPayByCheckViewSubmitButton;

            this.AccountPayByCheckViewAmountDueDropdownTxt = AccountPayByCheckViewAmountDueDropdownTxt;

            this.AccountPayByCheckViewOtherDropdownTxt = AccountPayByCheckViewOtherDropdownTxt;

            this.AccountPayByCheckViewNoNetworkErrorMsg = AccountPayByCheckViewNoNetworkErrorMsg;

            //AccountView
            this.AccountViewTotalDueTxt = AccountViewTotalDueTxt;

            this.AccountViewLateChargesAddeedTxt = AccountViewLateChargesAddeedTxt;

            this.AccountViewMakePaymentBtn = AccountViewMakePaymentBtn;

            this.AccountViewViewBillBtn = AccountViewViewBillBtn;

            this.AccountViewMeterNumberTxt = AccountViewMeterNumberTxt;

            this.AccountViewEstimatedTxt = AccountViewEstimatedTxt;

            this.AccountViewActualTxt = AccountViewActualTxt;

            this.AccountViewViewUsageBtn = AccountViewViewUsageBtn;

            this.AccountViewMeterReadingBtn = AccountViewMeterReadingBtn;

            this.AccountViewViewAccountDeatailsTxt = AccountViewViewAccountDeatailsTxt;

            this.AccountViewViewBudgetBillingDeatailsTxt = AccountViewViewBudgetBillingDeatailsTxt;

            this.AccountViewViewPaymentAgreementTxt = AccountViewViewPaymentAgreementTxt;

            this.AccountViewProgramEnrollmentEligliblityTxt = AccountViewProgramEnrollmentEligliblityTxt;

            this.AccountViewNoRecentActivityTxt = AccountViewNoRecentActivityTxt;

            this.AccountViewViewAllActivityTxt = AccountViewViewAllActivityTxt;

            this.AccountViewUpdateWalletButtonText = AccountViewUpdateWalletButtonText;

            this.AccountEnrolledAutoPayText = AccountEnrolledAutoPayText;

            this.AccountUnEnrolledAutoPayText = AccountUnEnrolledAutoPayText;

            this.AccountEnrolledEBillText = AccountEnrolledEBillText;

            this.AccountUnEnrolledEBillText = AccountUnEnrolledEBillText;
            this.AccountEnrolledBudgetBillingText = AccountEnrolledBudgetBillingText;

            this.AccountUnEnrolledBudgetBillingText = AccountUnEnrolledBudgetBillingText;

            this.AccountEnrolledPaymentAgreementText = AccountEnrolledPaymentAgreementText;

            this.AccountUnEnrolledPaymentAgreementText = AccountUnEnrolledPaymentAgreementText;

            this.TotalCurrentChargesText = TotalCurrentChargesText;

            this.AccountViewLastPaymentText = AccountViewLastPaymentText;

            this.AccountViewMadeOnText = AccountViewMadeOnText;

            this.AccountViewWelcomeText = AccountViewWelcomeText;

            this.AccountViewReportOutageText = AccountViewReportOutageText;

            this.AccountViewMeterReadScheduleText = AccountViewMeterReadScheduleText;

            this.AccountViewUsageText = AccountViewUsageText;

            this.AccountViewCurrentChargesText = AccountViewCurrentChargesText;

            this.AccountViewMoreText = AccountViewMoreText;

            this.AccountViewPaymentsTakeText = AccountViewPaymentsTakeText;

            this.AccountViewDueNowText = AccountViewDueNowText;

            this.AccountViewAccountPastDueText = AccountViewAccountPastDueText;

            this.AccountViewYourAccountHasPastDueText = AccountViewYourAccountHasPastDueText;

            this.AccountViewAvoidCollectionsText = AccountViewAvoidCollectionsText;

            this.AccountViewEnrollPaymentAgreementText = AccountViewEnrollPaymentAgreementText;

            this.AccountViewFTNText = AccountViewFTNText;

            this.AccountViewFTNIssuedText = AccountViewFTNIssuedText;

            this.AccountViewServiceAtRiskText = AccountViewServiceAtRiskText;

            this.AccountViewServiceDisconnectedText = AccountViewServiceDisconnectedText;

            this.AccountViewServiceDisconnectedDesc = AccountViewServiceDisconnectedDesc;

            this.AccountViewToRestoreServicesText = AccountViewToRestoreServicesText;

            this.ContactCenterMonToFriText = ContactCenterMonToFriText;

            this.ContactCenterSatText = ContactCenterSatText;

            this.ContactCenterMonToFriTime = ContactCenterMonToFriTime;

            this.ContactCenterSatTime = ContactCenterSatTime;

            this.AccountViewPaymentScheduledText = AccountViewPaymentScheduledText;

            this.AccountViewPastDueText = AccountViewPastDueText;

            this.AccountViewAverageDailyCostText = AccountViewAverageDailyCostText;

            this.AccountViewPaperlessBillingTxt = AccountViewPaperlessBillingTxt;

            this.AccountPaymentMethodsText = AccountPaymentMethodsText;

            this.AccountViewEnergySuppliersText = AccountViewEnergySuppliersText;

            //AccountBillView
            this.AccountBillViewTitle = AccountBillViewTitle;

            //AccountActivity
            this.AccountActivityViewTitle = AccountActivityViewTitle;

            this.AccountActivityViewRadioAll = AccountActivityViewRadioAll;

            this.AccountActivityViewRadioBills = AccountActivityViewRadioBills;

            this.AccountActivityViewRadioPayments = AccountActivityViewRadioPayments;

            this.AccountActivityViewRadioOnBillFinancing = AccountActivityViewRadioOnBillFinancing;

            this.AccountActivityViewSearch = AccountActivityViewSearch;

            this.AccountActivityViewNoActivityText = AccountActivityViewNoActivityText;

            this.AccountActivityViewDisplayText = AccountActivityViewDisplayText;

            this.AccountActivityViewExportText = AccountActivityViewExportText;

            this.AccountActivityViewBillText = AccountActivityViewBillText;

            this.AccountActivityViewDocumentSavedText = AccountActivityViewDocumentSavedText;

            this.AccountActivityViewDocumentSavedDescriptionText = AccountActivityViewDocumentSavedDescriptionText;

            this.AccountActivityViewOkText = AccountActivityViewOkText;

            this.AccountActivityBillingViewBillingHigherMsg = AccountActivityBillingViewBillingHigherMsg;

            this.AccountActivityBillingViewBillingLowerMsg = AccountActivityBillingViewBillingLowerMsg;

            this.AccountActivityViewBillingSameMsg = AccountActivityViewBillingSameMsg;

            this.AccountActivityElectricChargesTitle = AccountActivityElectricChargesTitle;

            this.AccountActivityGasChargesTitle = AccountActivityGasChargesTitle;

            this.AccountActivityChargesTitle = AccountActivityChargesTitle;

            this.AccountActivityRecentActivityText = AccountActivityRecentActivityText;

            this.AccountActivityPleaseAllowText = AccountActivityPleaseAllowText;

            this.AccountViewViewLinkText = AccountViewViewLinkText;

            //OutageSummaryView

            this.OutageSummaryViewTotalCustomersOutTxt = OutageSummaryViewTotalCustomersOutTxt;

            this.OutageSummaryViewTotalOutagesTxt = OutageSummaryViewTotalOutagesTxt;

            this.OutageSummaryViewTownTxt = OutageSummaryViewTownTxt;

            this.OutageSummaryViewOutTxt = OutageSummaryViewOutTxt;

            this.OutageSummaryViewETRTxt = OutageSummaryViewETRTxt;

            this.OutageSummaryViewLastUpdatedTxt = OutageSummaryViewLastUpdatedTxt;

            this.OutageSummaryViewBeingReevaluatedTxt = OutageSummaryViewBeingReevaluatedTxt;

            this.OutageSummaryViewPendingTxt = OutageSummaryViewPendingTxt;

            this.OutageSummaryViewUnknownTxt = OutageSummaryViewUnknownTxt;

            this.OutageSummaryViewAssessingTxt = OutageSummaryViewAssessingTxt;
            this.OutageBeingReevaluatedText = OutageBeingReevaluatedText;
            this.OutageNoElectricServiceText = OutageNoElectricServiceText;
            this.OutageAccountClosedText = OutageAccountClosedText;

            this.AccountOutageReceiveUpdatesText = AccountOutageReceiveUpdatesText;

            this.AccountOutageTextAlertSignUpText = AccountOutageTextAlertSignUpText;

            //AccountOutageConfirmationView

            this.AccountOutageConfirmationViewTitle = AccountOutageConfirmationViewTitle;

            this.AccountOutageConfirmationViewErrorTitle = AccountOutageConfirmationViewErrorTitle;

            this.AccountOutageConfirmationViewErrorMessage = AccountOutageConfirmationViewErrorMessage;

            this.AccountOutageConfirmationViewErrorOK = AccountOutageConfirmationViewErrorOK;

            this.AccountOutageConfirmationViewOutageReportedMessage = AccountOutageConfirmationViewOutageReportedMessage;

            this.AccountOutageConfirmationViewStatyAwayMessage = AccountOutageConfirmationViewStatyAwayMessage;

            this.AccountOutageConfirmationViewDoYouWantUpdateText = AccountOutageConfirmationViewDoYouWantUpdateText;

            this.AccountOutageConfirmationViewSetupBtn = AccountOutageConfirmationViewSetupBtn;

            //AccountDetailsView

            this.AccountDetailsViewTitle = AccountDetailsViewTitle;

            this.AccountDetailsViewAccountNumberTxt = AccountDetailsViewAccountNumberTxt;

            this.AccountDetailsViewServiceSinceTxt = AccountDetailsViewServiceSinceTxt;

            this.AccountDetailsViewNextMeterReadTxt = AccountDetailsViewNextMeterReadTxt;

            this.AccountDetailsViewMeterNumberTxt = AccountDetailsViewMeterNumberTxt;

            this.AccountDetailsViewAverageDemandTxt = AccountDetailsViewAverageDemandTxt;

            this.AccountDetailsViewElectricEnergySupplierTxt = AccountDetailsViewElectricEnergySupplierTxt;

            this.AccountDetailsViewGasEnergySupplierTxt = AccountDetailsViewGasEnergySupplierTxt;

            this.AccountDetailsViewGoodNeighborFundTxt = AccountDetailsViewGoodNeighborFundTxt;

            this.AccountDetailsViewLastPaymentContributionTxt = AccountDetailsViewLastPaymentContributionTxt;

            this.AccountDetailsViewYTDContributionsTxt = AccountDetailsViewYTDContributionsTxt;

            this.AccountDetailsViewHeatingTxt = AccountDetailsViewHeatingTxt;

            this.AccountDetailsViewNonHeatingTxt = AccountDetailsViewNonHeatingTxt;

            this.AccountDetailsViewEnergySupplierTxt = AccountDetailsViewEnergySupplierTxt;

            this.AccountDetailsViewCDGStatusTxt = AccountDetailsViewCDGStatusTxt;

            this.AccountDetailsViewCDGStartDateTxt = AccountDetailsViewCDGStartDateTxt;

            this.AccountDetailsViewCDGEndDateTxt = AccountDetailsViewCDGEndDateTxt;

            this.AccountDetailsViewMeterInfoTxt = AccountDetailsViewMeterInfoTxt;

            this.AccountDetailsViewNextMetetReadTxt = AccountDetailsViewNextMetetReadTxt;

            this.AccountDetailsViewHavntEnrollTxt = AccountDetailsViewHavntEnrollTxt;

            this.AccountDetailsViewMeterPODIDTxt = AccountDetailsViewMeterPODIDTxt;

            this.AccountDetailsViewMeterNumber1Txt = AccountDetailsViewMeterNumber1Txt;

            this.AccountDetailsViewServiceSince1Txt = AccountDetailsViewServiceSince1Txt;

            this.AccountDetailsViewAverageDemand1Txt = AccountDetailsViewAverageDemand1Txt;

            this.AccountDetailsViewERTOptoutTxt = AccountDetailsViewERTOptoutTxt;

            this.AccountDetailsViewGoodNeighborFund1Txt = AccountDetailsViewGoodNeighborFund1Txt;

            this.AccountDetailsViewGoodNeighborFundLastPaymentTxt = AccountDetailsViewGoodNeighborFundLastPaymentTxt;

            this.AccountDetailsViewGoodNeighborFundYTDTxt = AccountDetailsViewGoodNeighborFundYTDTxt;

            this.AccountDetailsViewRatesAndSupplyTxt = AccountDetailsViewRatesAndSupplyTxt;

            this.AccountDetailsViewResidentialText = AccountDetailsViewResidentialText;

            this.AccountDetailsViewNonResidentialText = AccountDetailsViewNonResidentialText;

            this.AccountDetailsViewEnrolledText = AccountDetailsViewEnrolledText;

            this.AccountDetailsViewNotEnrolledText = AccountDetailsViewNotEnrolledText;

            this.AccountDetailsViewElectricText = AccountDetailsViewElectricText;

            this.AccountDetailsViewHeatingText = AccountDetailsViewHeatingText;

            this.AccountDetailsViewNonHeatingText = AccountDetailsViewNonHeatingText;

            this.AccountDetailsViewGasText = AccountDetailsViewGasText;

            this.AccountDetailsViewRateTypeText = AccountDetailsViewRateTypeText;

            this.AccountDetailsViewCompanyName = AccountDetailsViewCompanyName;

            this.AccountDetailsViewYesText = AccountDetailsViewYesText;

            this.AccountDetailsViewNoText = AccountDetailsViewNoText;

            //ProgramEnrollmentAndEligibilityView

            this.ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt = ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt;

            this.ProgramEnrollmentAndEligibilityViewMsg = ProgramEnrollmentAndEligibilityViewMsg;

            this.ProgramEnrollmentAndEligibilityViewTitle = ProgramEnrollmentAndEligibilityViewTitle;

            //AccountView
            this.AccountViewElectricUsageTxt = AccountViewElectricUsageTxt;

            this.AccountViewGasUsageTxt = AccountViewGasUsageTxt;

            this.AccountViewGasNoErrorTitle = AccountViewGasNoErrorTitle;

            this.AccountViewGasNoErrorMsg = AccountViewGasNoErrorMsg;

            this.AccountViewGasNoErrorOK = AccountViewGasNoErrorOK;

            this.AccountViewNoUsageForThisAccountTxt = AccountViewNoUsageForThisAccountTxt;

            this.AccountViewElectricSupplyTxt = AccountViewElectricSupplyTxt;

            this.AccountViewElectricDeliveryTxt = AccountViewElectricDeliveryTxt;

            this.AccountViewGasSupplyTxt = AccountViewGasSupplyTxt;

            this.AccountViewGasDeliveryTxt = AccountViewGasDeliveryTxt;

            this.AccountViewTaxesTxt = AccountViewTaxesTxt;

            this.AccountViewOtherTxt = AccountViewOtherTxt;

            // The body assigns the AccountView type, details, status, amount and error entries
            // here, inside the AccountView block and ahead of the usage assignments, even though
            // their properties are declared after the usage entries.
            this.AccountViewTypeTxt = AccountViewTypeTxt;

            this.AccountViewDetailsTxt = AccountViewDetailsTxt;

            this.AccountViewStatusTxt = AccountViewStatusTxt;

            this.AccountViewAmountTxt = AccountViewAmountTxt;

            this.AccountViewErrorTitle = AccountViewErrorTitle;

            this.AccountViewErrorMsg = AccountViewErrorMsg;

            this.AccountViewErrorOK = AccountViewErrorOK;

            //AccountUsageView
            this.AccountUsageViewTitle = AccountUsageViewTitle;

            this.AccountUsageViewElectricTitle = AccountUsageViewElectricTitle;

            this.AccountUsageViewGasTitle = AccountUsageViewGasTitle;

            this.AccountUsageViewMeterNumberTxt = AccountUsageViewMeterNumberTxt;

            this.AccountUsageViewEstimatedTxt = AccountUsageViewEstimatedTxt;

            this.AccountUsageViewActualTxt = AccountUsageViewActualTxt;

            this.AccountUsageViewCostTxt = AccountUsageViewCostTxt;

            this.AccountUsageViewNextMeterReadDateTxt = AccountUsageViewNextMeterReadDateTxt;

            this.AccountUsageViewBillDateColoumTxt = AccountUsageViewBillDateColoumTxt;

            this.AccountUsageViewMonthsColoumTxt = AccountUsageViewMonthsColoumTxt;

            this.AccountUsageViewUsageColoumTxt = AccountUsageViewUsageColoumTxt;

            this.AccountUsageViewBillCostColoumTxt = AccountUsageViewBillCostColoumTxt;

            this.AccountUsageViewYAxisCostTxt = AccountUsageViewYAxisCostTxt;

            this.AccountUsageViewYAxisElectricUsageTxt = AccountUsageViewYAxisElectricUsageTxt;

            this.AccountUsageViewYAxisGasUsageTxt = AccountUsageViewYAxisGasUsageTxt;

            this.AccountUsageViewNoUsageMsg = AccountUsageViewNoUsageMsg;

            this.AccountUsageViewUsageHigherMsg = AccountUsageViewUsageHigherMsg;

            this.AccountUsageViewUsageLowerMsg = AccountUsageViewUsageLowerMsg;

            this.AccountUsageViewUsageSameMsg = AccountUsageViewUsageSameMsg;

            this.AccountBillingPeriodText = AccountBillingPeriodText;

            this.AccountUsageViewGasUsageHigherMsg = AccountUsageViewGasUsageHigherMsg;

            this.AccountUsageViewGasUsageLowerMsg = AccountUsageViewGasUsageLowerMsg;

            this.AccountUsageViewGasUsageSameMsg = AccountUsageViewGasUsageSameMsg;

            this.AccountMeterLabelText = AccountMeterLabelText;

            this.AccountViewMoreLinkText = AccountViewMoreLinkText;

            this.AccountViewLessLinkText = AccountViewLessLinkText;

            //AccountBudgetBillingDetailsView
            this.AccountBudgetBillingDetailsViewTitle = AccountBudgetBillingDetailsViewTitle;

            this.AccountBudgetBillingDetailsViewAdjustmentMonthTxt = AccountBudgetBillingDetailsViewAdjustmentMonthTxt;

            this.AccountBudgetBillingDetailsViewMonthlyAmountTxt = AccountBudgetBillingDetailsViewMonthlyAmountTxt;

            this.AccountBudgetBillingDetailsViewTotalChargesTxt = AccountBudgetBillingDetailsViewTotalChargesTxt;

            this.AccountBudgetBillingDetailsViewTotalPaymentsTxt = AccountBudgetBillingDetailsViewTotalPaymentsTxt;

            this.AccountBudgetBillingDetailsViewBalanceTxt = AccountBudgetBillingDetailsViewBalanceTxt;

            this.AccountBudgetBillingDetailsViewSummaryTxt = AccountBudgetBillingDetailsViewSummaryTxt;

            this.AccountBudgetBillingDetailsViewLearnMoreTxt = AccountBudgetBillingDetailsViewLearnMoreTxt;

            this.AccountBudgetBillingDetailsViewActualUsageTxt = AccountBudgetBillingDetailsViewActualUsageTxt;

            this.AccountBudgetBillingDetailsViewPresentTxt = AccountBudgetBillingDetailsViewPresentTxt;

            this.AccountBudgetBillingDetailsViewUnEnrollTxt = AccountBudgetBillingDetailsViewUnEnrollTxt;

            this.AccountBudgetBillingDetailsViewContactNumberTxt = AccountBudgetBillingDetailsViewContactNumberTxt;

            //TermAndConditionView
            this.AccountMeterReadTermAndConditionViewMsg1 = AccountMeterReadTermAndConditionViewMsg1;

            this.AccountMeterReadTermAndConditionViewMsg2 = AccountMeterReadTermAndConditionViewMsg2;

            this.AccountMeterReadTermAndConditionViewAgreeBtn = AccountMeterReadTermAndConditionViewAgreeBtn;

            this.AccountMeterReadTermAndConditionViewThankYouLbl = AccountMeterReadTermAndConditionViewThankYouLbl;

            this.AccountMeterReadTermAndConditionViewSuccessLbl = AccountMeterReadTermAndConditionViewSuccessLbl;

            this.AccountMeterReadTermAndConditionViewCloseBtn = AccountMeterReadTermAndConditionViewCloseBtn;

            this.AccountMeterReadTermAndConditionViewTitle = AccountMeterReadTermAndConditionViewTitle;

            this.AccountMeterReadTermAndConditionViewErrorTitle = AccountMeterReadTermAndConditionViewErrorTitle;

            this.AccountMeterReadTermAndConditionViewErrorOK = AccountMeterReadTermAndConditionViewErrorOK;

            this.AccountMeterReadTermAndConditionViewErrorMsg1 = AccountMeterReadTermAndConditionViewErrorMsg1;

            this.AccountMeterReadTermAndConditionViewErrorMsg2 = AccountMeterReadTermAndConditionViewErrorMsg2;

            //AccountNotificationView
            this.AccountNotificationViewTitle1 = AccountNotificationViewTitle1;

            this.AccountNotificationViewErrorTitle = AccountNotificationViewErrorTitle;

            this.AccountNotificationViewErrorOK = AccountNotificationViewErrorOK;

            this.AccountNotificationViewErrorMsg = AccountNotificationViewErrorMsg;

            //AccountOutageView
            this.AccountOutageViewErrorMsg1 = AccountOutageViewErrorMsg1;

            this.AccountOutageViewErrorMsg2 = AccountOutageViewErrorMsg2;

            //AccountPayByCheckConfirmationView
            this.AccountPayByCheckConfirmationViewMsg1 = AccountPayByCheckConfirmationViewMsg1;

            this.AccountPayByCheckConfirmationViewMsg2 = AccountPayByCheckConfirmationViewMsg2;

            this.AccountPayByCheckConfirmationViewMsg3 = AccountPayByCheckConfirmationViewMsg3;

            this.AccountPayByCheckConfirmationViewMsg4 = AccountPayByCheckConfirmationViewMsg4;

            this.AccountPayByCheckConfirmationViewTitle = AccountPayByCheckConfirmationViewTitle;

            //AccountPaymentAgreementDetailsView
            this.AccountPaymentAgreementDetailsViewTitle = AccountPaymentAgreementDetailsViewTitle;

            this.AccountPaymentAgreementDetailsViewDateOfferedTxt = AccountPaymentAgreementDetailsViewDateOfferedTxt;

            this.AccountPaymentAgreementDetailsViewDateSignedTxt = AccountPaymentAgreementDetailsViewDateSignedTxt;

            this.AccountPaymentAgreementDetailsViewAmountOwedTxt = AccountPaymentAgreementDetailsViewAmountOwedTxt;

            this.AccountPaymentAgreementDetailsViewNumberPaymentsTxt = AccountPaymentAgreementDetailsViewNumberPaymentsTxt;

            this.AccountPaymentAgreementDetailsViewDateofNextTxt = AccountPaymentAgreementDetailsViewDateofNextTxt;

            this.AccountPaymentAgreementDetailsViewDateDueTxt = AccountPaymentAgreementDetailsViewDateDueTxt;

            this.AccountPaymentAgreementDetailsViewStatusTxt = AccountPaymentAgreementDetailsViewStatusTxt;

            this.AccountPaymentAgreementDetailsViewAmountDueTxt = AccountPaymentAgreementDetailsViewAmountDueTxt;

            this.AccountPaymentAgreementDetailsViewAmountPaidTxt = AccountPaymentAgreementDetailsViewAmountPaidTxt;

            //AccountSettingsView
            this.AccountSettingsViewPhoneNumberTxt = AccountSettingsViewPhoneNumberTxt;

            this.AccountSettingsViewAddressLine1Txt = AccountSettingsViewAddressLine1Txt;

            this.AccountSettingsViewAddressLine2Txt = AccountSettingsViewAddressLine2Txt;

            this.AccountSettingsViewCityTxt = AccountSettingsViewCityTxt;

            this.AccountSettingsViewUpdateTxt = AccountSettingsViewUpdateTxt;

            this.AccountSettingsViewStateTxt = AccountSettingsViewStateTxt;

            this.AccountSettingsViewZipTxt = AccountSettingsViewZipTxt;

            //ContactChatView
            this.ContactChatViewCHATTxt = ContactChatViewCHATTxt;

            this.ContactChatViewAvailableHoursTxt = ContactChatViewAvailableHoursTxt;

            this.ContactChatViewMessageTxt = ContactChatViewMessageTxt;

            this.ContactChatViewLearnMoreTxt = ContactChatViewLearnMoreTxt;

            //FindAccountSelectAccountView
            this.FindAccountSelectAccountViewTitle = FindAccountSelectAccountViewTitle;

            this.FindAccountSelectAccountViewNoAccountMsg = FindAccountSelectAccountViewNoAccountMsg;

            //NonUserAccountAssociationView
            this.NonUserAccountAssociationView = NonUserAccountAssociationView;

            //StreetlightOutageView
            this.StreetlightOutageViewTitle = StreetlightOutageViewTitle;

            //Manage Account Dashboard
            this.BillingAndPaymentHistoryTitleText = BillingAndPaymentHistoryTitleText;
            // The body sets BillingAndPaymentHistoryTitleText before this entry, the reverse of
            // the parameter order. That is harmless, because the statements are independent.
            this.AutomaticPaymentTitleText = AutomaticPaymentTitleText;

            this.AccountClosedStatusText = AccountClosedStatusText;

            this.AccountPayByCheckViewFindAccountToPay = AccountPayByCheckViewFindAccountToPay;

            //Error Message Alerts

            this.LoginviewInvalidLoginFailedAlertTitle = LoginviewInvalidLoginFailedAlertTitle;
            this.LoginviewInvalidLoginFailedAlertMsg = LoginviewInvalidLoginFailedAlertMsg;
            this.LoginviewInvalidLoginFailedAlertOK = LoginviewInvalidLoginFailedAlertOK;
            this.LoginviewUnknownErrorAlertTitle = LoginviewUnknownErrorAlertTitle;
            this.LoginviewUnknownErrorAlertMsg = LoginviewUnknownErrorAlertMsg;
            this.LoginviewUnknownErrorAlertOk = LoginviewUnknownErrorAlertOk;

            //SpecialProgramEnum

            this.SpecialProgramEnumDepartmentofSocialServicesDSS = SpecialProgramEnumDepartmentofSocialServicesDSS;

            this.SpecialProgramEnumElderlyBlindandDisabledEBD = SpecialProgramEnumElderlyBlindandDisabledEBD;

            this.SpecialProgramEnumExtraSecurityPlanESP = SpecialProgramEnumExtraSecurityPlanESP;

            this.SpecialProgramEnumGoodNeighbourFundContributorGNFC = SpecialProgramEnumGoodNeighbourFundContributorGNFC;

            this.SpecialProgramEnumGoodNeighborFundRecipientGNFR = SpecialProgramEnumGoodNeighborFundRecipientGNFR;

            this.SpecialProgramEnumHomeEnergyAssistanceProgramHEAP = SpecialProgramEnumHomeEnergyAssistanceProgramHEAP;

            this.SpecialProgramEnumLowIncomeBillDiscountProgramLIBDP = SpecialProgramEnumLowIncomeBillDiscountProgramLIBDP;

            this.SpecialProgramEnumLifeSupportEquipmentLSE = SpecialProgramEnumLifeSupportEquipmentLSE;
            this.SpecialProgramEnumMedicalOrHospitalizationNote = SpecialProgramEnumMedicalOrHospitalizationNote;

            this.SpecialProgramEnumPublicAssistance = SpecialProgramEnumPublicAssistance;
            this.SpecialProgramEnumSelfAttest = SpecialProgramEnumSelfAttest;

            this.SpecialProgramEnumSupplementalSecurityIncomeSSI = SpecialProgramEnumSupplementalSecurityIncomeSSI;

            this.SpecialProgramEnumSpecialCode = SpecialProgramEnumSpecialCode;

            this.SpecialProgramEnumVeteranOrActiveMilitary = SpecialProgramEnumVeteranOrActiveMilitary;

            this.SpecialProgramEnumUnknownValue = SpecialProgramEnumUnknownValue;

            this.AccountInfoViewConnectionErrorAlertTitle = AccountInfoViewConnectionErrorAlertTitle;

            this.AccountInfoViewConnectionErrorAlertMsg = AccountInfoViewConnectionErrorAlertMsg;

            this.AccountInfoViewConnectionErrorAlertOK = AccountInfoViewConnectionErrorAlertOK;

            this.AccountViewTooltipTo = AccountViewTooltipTo;
            this.AccountUsageViewTooltipTo = AccountUsageViewTooltipTo;

            //SettingPage
            this.SettingPageFaceIdLabelText = SettingPageFaceIdLabelText;

            this.FaceIdAccessTitleText = FaceIdAccessTitleText;
            this.FaceIdAccessDescriptionText = FaceIdAccessDescriptionText;

            //UserProfileView
            this.UserProfileChnagePasswordTitle = UserProfileChnagePasswordTitle;

            this.UserProfileCurrentPasswordHint = UserProfileCurrentPasswordHint;

            this.UserProfileNewPasswordHint = UserProfileNewPasswordHint;

            this.UserProfileNewPasswordError = UserProfileNewPasswordError;

            this.UserProfileViewDeleteText = UserProfileViewDeleteText;

            this.UserProfileViewMessageText = UserProfileViewMessageText;

            this.UserProfileConfirmPasswordHint = UserProfileConfirmPasswordHint;

            this.UserProfileSuccessEmailChangeDescription = UserProfileSuccessEmailChangeDescription;

            this.UserProfileOTPTitleDescription = UserProfileOTPTitleDescription;

            this.UserProfileChangeEmailTitle = UserProfileChangeEmailTitle;

            this.UserProfileChangeEmailHint = UserProfileChangeEmailHint;

            this.UserProfileChangeEmailError = UserProfileChangeEmailError;

            this.DeleteProfileAccordionTitleText = DeleteProfileAccordionTitleText;

            this.DeleteProfileFirstDescriptionText = DeleteProfileFirstDescriptionText;

            this.DeleteProfileDeleteButtonText = DeleteProfileDeleteButtonText;

            this.DeleteProfileSecondDescriptionText = DeleteProfileSecondDescriptionText;
            this.DeleteProfileThirdDescriptionText = DeleteProfileThirdDescriptionText;
            this.DeleteProfileStopServiceButtonText = DeleteProfileStopServiceButtonText;

            this.DeleteProfileSuccessDescriptionText = DeleteProfileSuccessDescriptionText;

            //PopupMessage
            this.DeleteProfilePopUpQuestionText = DeleteProfilePopUpQuestionText;
            this.DeleteProfilePopUpDescriptionText = DeleteProfilePopUpDescriptionText;
            this.UserManageAccountPopUpDescriptionText = UserManageAccountPopUpDescriptionText;

            //ManageAccountView
            this.ManageAccountTitleText = ManageAccountTitleText;

            //Account Association
            this.AccountAssociationButtonText = AccountAssociationButtonText;
            this.AccountViewDateText = AccountViewDateText;
            this.AccountViewTypeText = AccountViewTypeText;
            this.AccountViewMeterReadingInfoText = AccountViewMeterReadingInfoText;
            this.AccountTextAlertText = AccountTextAlertText;
            this.AccountViewMeterReadingActualText = AccountViewMeterReadingActualText;
            this.AccountViewMeterReadingEstimatedText = AccountViewMeterReadingEstimatedText;

            //AccountAssociationView
            this.AccountAssociationViewAccodianPhoneTitleText = AccountAssociationViewAccodianPhoneTitleText;
            this.AccountAssociationViewAccodianAccountTitleText = AccountAssociationViewAccodianAccountTitleText;
            this.AccountAssociationViewAccodianEmailTitleText = AccountAssociationViewAccodianEmailTitleText;

            this.AccountAssociationViewPhoneHintText = AccountAssociationViewPhoneHintText;
            this.AccountAssociationViewPhoneHelperText = AccountAssociationViewPhoneHelperText;
            this.AccountAssociationViewPhoneErrorText = AccountAssociationViewPhoneErrorText;

            this.AccountAssociationViewAccountHintText = AccountAssociationViewAccountHintText;
            this.AccountAssociationViewAccountHelperText = AccountAssociationViewAccountHelperText;
            this.AccountAssociationViewAccountErrorText = AccountAssociationViewAccountErrorText;

            this.AccountAssociationViewEmailHintText = AccountAssociationViewEmailHintText;
            this.AccountAssociationViewEmailHelperText = AccountAssociationViewEmailHelperText;
            this.AccountAssociationViewEmailErrorText = AccountAssociationViewEmailErrorText;

            this.AccountAssociationViewZipHintText = AccountAssociationViewZipHintText;
            this.AccountAssociationViewZipHelperText = AccountAssociationViewZipHelperText;
            this.AccountAssociationViewZipErrorText = AccountAssociationViewZipErrorText;

            this.AccountAssociationViewSearchText = AccountAssociationViewSearchText;
            this.AccountAssociationViewSubmitText = AccountAssociationViewSubmitText;

            this.AccountAssociationViewSelectAccountTitleText = AccountAssociationViewSelectAccountTitleText;
            this.AccountAssociationViewAccountText = AccountAssociationViewAccountText;
            this.AccountAssociationViewAddressText = AccountAssociationViewAddressText;
            this.AccountAssociationViewMeAtText = AccountAssociationViewMeAtText;
            this.AccountAssociationViewOTPEntryTitleText = AccountAssociationViewOTPEntryTitleText;
            this.AccountAssociationViewOTPHintText = AccountAssociationViewOTPHintText;
            this.AccountAssociationViewOTPHelperText = AccountAssociationViewOTPHelperText;

            this.AccountAssociationViewRelationshipTitleText = AccountAssociationViewRelationshipTitleText;
            this.AccountAssociationViewBillAuthorizedText = AccountAssociationViewBillAuthorizedText;
            this.AccountAssociationViewCoResponsibleText = AccountAssociationViewCoResponsibleText;

            this.AccountAssociationViewTitleText = AccountAssociationViewTitleText;
            this.AccountAssociationViewOTPMessageText = AccountAssociationViewOTPMessageText;
            this.AccountAssociationViewOTPTitleText = AccountAssociationViewOTPTitleText;
            this.AccountAssociationViewSuccessTitleText = AccountAssociationViewSuccessTitleText;
            this.AccountAssociationViewSuccessMessageText = AccountAssociationViewSuccessMessageText;
            // These four user-profile assignments follow the Account Association block in the
            // body, which is also where their parameters fall in the list.
            this.UserProfileConfirmPasswordError = UserProfileConfirmPasswordError;
            this.UserProfileSubmitButton = UserProfileSubmitButton;
            this.UserProfileSuccessAlertTitle = UserProfileSuccessAlertTitle;
            this.UserProfileSuccessAlertPasswordDescription = UserProfileSuccessAlertPasswordDescription;

            //AccountDetailsView
            this.AccountDetailsViewNoneText = AccountDetailsViewNoneText;
            this.AccountDetailsViewERTEnabledText = AccountDetailsViewERTEnabledText;
            this.AccountDetailsViewERTDisbledText = AccountDetailsViewERTDisbledText;
            this.AccountDetailsViewUnknownValueText = AccountDetailsViewUnknownValueText;

            // Budget Billing
            this.BudgetBillingTitle = BudgetBillingTitle;
            this.BudgetBillingEnrolledTitleText = BudgetBillingEnrolledTitleText;
            this.BudgetBillingEnrolledDescriptionText = BudgetBillingEnrolledDescriptionText;
            this.BudgetBillingEnrolledContactNumber = BudgetBillingEnrolledContactNumber;
            this.BudgetBillingDoneButtonText = BudgetBillingDoneButtonText;
            this.BudgetBillingAgreeButtonText = BudgetBillingAgreeButtonText;
            this.BudgetFirstDescription = BudgetFirstDescription;
            this.BudgetFirstTitle = BudgetFirstTitle;
            this.BudgetSecondDescription = BudgetSecondDescription;
            this.BudgetSecondTitle = BudgetSecondTitle;
            this.BudgetThirdDescription = BudgetThirdDescription;
            this.BudgetThirdTitle = BudgetThirdTitle;
            this.BudgetFourthDescription = BudgetFourthDescription;
            this.BudgetIssuedText = BudgetIssuedText;
            //Outstanding Balance
            this.OutstandingBalanceTitleText = OutstandingBalanceTitleText;
            this.OutstandingBalanceFirstText = OutstandingBalanceFirstText;
            this.OutstandingBalanceSecondText = OutstandingBalanceSecondText;

            //Paperless Billing
            this.PaperlessBillingTitleText = PaperlessBillingTitleText;
            this.PaperlessBillingEnrollButtonText = PaperlessBillingEnrollButtonText;
            this.PaperlessBillingSubmitButtonText = PaperlessBillingSubmitButtonText;
            this.PaperlessBillingSuccessfulEnrolledText = PaperlessBillingSuccessfulEnrolledText;
            this.PaperlessBillingSuccessfulUnenrolledText = PaperlessBillingSuccessfulUnenrolledText;
            this.PaperlessBillingUnenrollTitleText = PaperlessBillingUnenrollTitleText;
            this.PaperlessBillingUnenrolledFirstDescritpionText = PaperlessBillingUnenrolledFirstDescritpionText;
            this.PaperlessBillingUnenrolledSecondDescritpionText = PaperlessBillingUnenrolledSecondDescritpionText;
            this.PaperlessBillingEnrollFirstDescription = PaperlessBillingEnrollFirstDescription;
            this.PaperlessBillingEnrollSecondDescription = PaperlessBillingEnrollSecondDescription;
            this.PaperlessBillingEnrollThirdDescription = PaperlessBillingEnrollThirdDescription;

            //AutoPay
            this.EzPayUrl = EzPayUrl;
            // This follows the EzPayUrl assignment, which copies its argument unchanged like every
            // other statement in the body.
            this.UpdateWalletTitleText = UpdateWalletTitleText;

            this.AccountBDEPaymentTitleText = AccountBDEPaymentTitleText;

            this.AccountUpdateWalletTitleText = AccountUpdateWalletTitleText;

            this.AccountAutoPayTitleText = AccountAutoPayTitleText;
            //PaymentDetailPage
            this.PaymentDetailPageTitle = PaymentDetailPageTitle;
            this.PaymentDetailAccountNumberText = PaymentDetailAccountNumberText;
            this.PaymentDetailPaymentIDText = PaymentDetailPaymentIDText;
            this.PaymentDetailPagePaymentDateText = PaymentDetailPagePaymentDateText;
            this.PaymentDetailPageConfirmationText = PaymentDetailPageConfirmationText;
            this.PaymentDetailPageAmountText = PaymentDetailPageAmountText;
            this.PaymentDetailPagePaymentAccountText = PaymentDetailPagePaymentAccountText;
            this.PaymentDetailPagePaidWithText = PaymentDetailPagePaidWithText;
            this.PaymentDetailPagePaidByText = PaymentDetailPagePaidByText;
            this.PaymentDetailPageStatusText = PaymentDetailPageStatusText;

            //Forget Password
            this.ForgetPasswordOTPEntryHelpText = ForgetPasswordOTPEntryHelpText;
            this.ForgetPasswordOTPHelperText = ForgetPasswordOTPHelperText;
            this.ForgetPasswordShowPasswordRequirementText = ForgetPasswordShowPasswordRequirementText;
            this.PasswordResetButtonText = PasswordResetButtonText;

            //EVChargingLocation
            this.EVChargingLocationsTitle = EVChargingLocationsTitle;
            //Manage Account

            this.ManageAccountPageTitleText = ManageAccountPageTitleText;

            this.ManageAccountAccountsAccordionTitleText = ManageAccountAccountsAccordionTitleText;

            this.ManageAccountBudgetAndBillingAccordionTitleText = ManageAccountBudgetAndBillingAccordionTitleText;

            this.ManageAccountNotificationAccordionTitleText = ManageAccountNotificationAccordionTitleText;

            this.ManageAccountSubmitMeterReadingTitleText = ManageAccountSubmitMeterReadingTitleText;

            this.ManageAccountCustomerProfileText = ManageAccountCustomerProfileText;

            this.ManageAccountBillingAndPaymentHistoryText = ManageAccountBillingAndPaymentHistoryText;

            this.ManageAccounteBillsText = ManageAccounteBillsText;

            this.ManageAccountAutomaticPaymentText = ManageAccountAutomaticPaymentText;

            this.ManageAccountMyWalletText = ManageAccountMyWalletText;

            this.ManageAccountBudgetBillingText = ManageAccountBudgetBillingText;

            this.ManageAccountPaymentAgreementText = ManageAccountPaymentAgreementText;

            this.ManageAccountTextNotificationText = ManageAccountTextNotificationText;
            this.ManageAccountEnrolledTextNotificationText = ManageAccountEnrolledTextNotificationText;
            this.ManageAccountUnEnrolledTextNotificationText = ManageAccountUnEnrolledTextNotificationText;

            //Start Stop Service

            this.StartStopServiceAccordianTitleText = StartStopServiceAccordianTitleText;

            this.StopServiceText = StopServiceText;

            this.StartServiceText = StartServiceText;

            this.TransferServiceText = TransferServiceText;

            // UserRegistrationPage
            this.AccountRegistrationPageOTPHintText = AccountRegistrationPageOTPHintText;
            this.AccountRegistrationPageTitleText = AccountRegistrationPageTitleText;

            this.AccountRegistrationPageEmailText = AccountRegistrationPageEmailText;

            this.AccountRegistrationPageEmailHintText = AccountRegistrationPageEmailHintText;

            this.AccountRegistrationPagePasswordText = AccountRegistrationPagePasswordText;

            this.AccountRegistrationPagePasswordRequirementText = AccountRegistrationPagePasswordRequirementText;

            this.AccountRegistrationPageCreateButtonText = AccountRegistrationPageCreateButtonText;

            this.AccountRegistrationPageBackToSinginText = AccountRegistrationPageBackToSinginText;

            this.AccountRegistrationPageOTPText = AccountRegistrationPageOTPText;

            this.AccountRegistrationPageVerifyOTPButtonText = AccountRegistrationPageVerifyOTPButtonText;

            this.AccountRegistrationPageThankYouText = AccountRegistrationPageThankYouText;

            this.AccountRegistrationPageSuccessFirstLineText = AccountRegistrationPageSuccessFirstLineText;

            this.AccountRegistrationPageSuccessSecondLineText = AccountRegistrationPageSuccessSecondLineText;

            this.AccountRegistrationPageSuccessThirdLineText = AccountRegistrationPageSuccessThirdLineText;

            this.AccountRegistrationPageBackText = AccountRegistrationPageBackText;
            this.PasswordRequirementEightCharactersText = PasswordRequirementEightCharactersText;

            this.PasswordRequirementNumberText = PasswordRequirementNumberText;

            this.PasswordRequirementSymbolText = PasswordRequirementSymbolText;

            this.PasswordRequirementLowercaseText = PasswordRequirementLowercaseText;

            this.PasswordRequirementUppercaseText = PasswordRequirementUppercaseText;

            //Account Registration Error
            this.AccountRegistrationEmailErrorText = AccountRegistrationEmailErrorText;
            this.AccountRegistrationUserExistText = AccountRegistrationUserExistText;

            //Help Page
            this.HelpPageTitleText = HelpPageTitleText;

            this.HelpPageForgotPasswordAccordionText = HelpPageForgotPasswordAccordionText;

            this.HelpPageForgotNoAccessAccordionText = HelpPageForgotNoAccessAccordionText;

            this.HelpPageForgotIssueAccordionText = HelpPageForgotIssueAccordionText;

            this.HelpPageGoToText = HelpPageGoToText;

            this.HelpPageSignInText = HelpPageSignInText;

            this.HelpPageAndText = HelpPageAndText;

            this.HelpPageNoteText = HelpPageNoteText;
            this.HelpPageNoteDetailsText = HelpPageNoteDetailsText;

            this.HelpPageIfYouText = HelpPageIfYouText;

            this.HelpPageForgotPasswordText = HelpPageForgotPasswordText;

            this.HelpPageRegisterText = HelpPageRegisterText;

            this.HelpPageDifferentEmailText = HelpPageDifferentEmailText;

            this.HelpPageContactUsText = HelpPageContactUsText;

            this.HelpPageFurtherAssistanceText = HelpPageFurtherAssistanceText;


            // Contact Info
            this.ContactInfoTitleText = ContactInfoTitleText;

            this.ContactInfoPhoneText = ContactInfoPhoneText;

            this.ContactInfoPrimaryText = ContactInfoPrimaryText;

            this.ContactInfoMobileText = ContactInfoMobileText;

            this.ContactInfoHomeText = ContactInfoHomeText;

            this.ContactInfoOtherText = ContactInfoOtherText;

            this.ContactInfoSaveText = ContactInfoSaveText;

            this.ContactInfoMailingAddressText = ContactInfoMailingAddressText;

            this.ContactInfoStreetAddressText = ContactInfoStreetAddressText;

            this.ContactInfoStreetAddressSecondLineText = ContactInfoStreetAddressSecondLineText;

            this.ContactInfoCityText = ContactInfoCityText;

            this.ContactInfoStateText = ContactInfoStateText;

            this.ContactInfoCountryText = ContactInfoCountryText;

            this.ContactInfoZipCodeText = ContactInfoZipCodeText;

            this.ContactInfoEmergencyContactText = ContactInfoEmergencyContactText;

            this.ContactInfoFirstNameText = ContactInfoFirstNameText;

            this.ContactInfoLastNameText = ContactInfoLastNameText;

            this.ContactInfoPhoneNumberText = ContactInfoPhoneNumberText;

            this.ContactInfoOtherOccupantText = ContactInfoOtherOccupantText;

            this.ContactInfoFiveDigitsText = ContactInfoFiveDigitsText;

            this.PhoneSaveSuccessMessage = PhoneSaveSuccessMessage;

            this.AddressSaveSuccessMessage = AddressSaveSuccessMessage;
            this.EmergencySaveSuccessMessage = EmergencySaveSuccessMessage;

            this.OccupantSaveSuccessMessage = OccupantSaveSuccessMessage;

            // UserRegistrationPage
            this.UserRegistrationPageTitleText = UserRegistrationPageTitleText;

            this.UserRegistrationPageTitleDescriptionText = UserRegistrationPageTitleDescriptionText;

            this.UserRegistrationPageSearchByText = UserRegistrationPageSearchByText;

            this.UserRegistrationPageSelectText = UserRegistrationPageSelectText;

            this.UserRegistrationPageCustomerNumberText = UserRegistrationPageCustomerNumberText;

            this.UserRegistrationPageCustomerNumberHelpText = UserRegistrationPageCustomerNumberHelpText;

            this.UserRegistrationPageCustomerNumberErrorText = UserRegistrationPageCustomerNumberErrorText;

            this.UserRegistrationPageZipCodeText = UserRegistrationPageZipCodeText;

            this.UserRegistrationPageZipCodeHelpText = UserRegistrationPageZipCodeHelpText;

            this.UserRegistrationPageZipCodeErrorText = UserRegistrationPageZipCodeErrorText;

            this.UserRegistrationPageSSNText = UserRegistrationPageSSNText;

            this.UserRegistrationPageSSNErrorText = UserRegistrationPageSSNErrorText;

            this.UserRegistrationPageSSNHelpText = UserRegistrationPageSSNHelpText;

            this.UserRegistrationPageLastNameText = UserRegistrationPageLastNameText;

            this.UserRegistrationPageAccountNumberText = UserRegistrationPageAccountNumberText;

            this.UserRegistrationPageAccountNumberHelpText = UserRegistrationPageAccountNumberHelpText;

            this.UserRegistrationPageAccountNumberErrorText = UserRegistrationPageAccountNumberErrorText;

            this.UserRegistrationPagePhoneNumberText = UserRegistrationPagePhoneNumberText;

            this.UserRegistrationPagePhoneNumberHelpText = UserRegistrationPagePhoneNumberHelpText;

            this.UserRegistrationPagePhoneNumberErrorText = UserRegistrationPagePhoneNumberErrorText;

            this.UserRegistrationPageEmailText = UserRegistrationPageEmailText;

            this.UserRegistrationPageEmailHelpText = UserRegistrationPageEmailHelpText;

            this.UserRegistrationPageEmailErrorText = UserRegistrationPageEmailErrorText;

            this.UserRegistrationPageSubmitButtonText = UserRegistrationPageSubmitButtonText;

            this.UserRegistrationPageNotCustomerText = UserRegistrationPageNotCustomerText;

            this.UserRegistrationPageNotCustomerButtonText = UserRegistrationPageNotCustomerButtonText;

            this.UserRegistrationPageOTPText = UserRegistrationPageOTPText;

            this.UserRegistrationPageOTPHelpText = UserRegistrationPageOTPHelpText;

            this.UserRegistrationPageBackButtonText = UserRegistrationPageBackButtonText;

            this.UserRegistrationPageSelectOTPText = UserRegistrationPageSelectOTPText;

            this.UserRegistrationPageCustomerNotFoundText = UserRegistrationPageCustomerNotFoundText;

            this.CustomerNumberText = CustomerNumberText;

            this.AccountNumberText = AccountNumberText;

            this.PhoneNumberText = PhoneNumberText;

            this.SSNText = SSNText;

            this.EmailText = EmailText;

            // MainPage

            this.MainPageQuadeLixText = MainPageQuadeLixText;

            this.MainPageSignInText = MainPageSignInText;

            this.MainPageHomeText = MainPageHomeText;

            // GuestView

            this.GuestViewWelcomeText = GuestViewWelcomeText;

            this.GuestViewOutageText = GuestViewOutageText;

            this.GuestViewPayBillText = GuestViewPayBillText;

            this.GuestViewPayInPersonText = GuestViewPayInPersonText;

            this.GuestContactUsText = GuestContactUsText;

            this.GuestEVMapText = GuestEVMapText;

            this.GuestViewSettingText = GuestViewSettingText;

            this.GuestViewLookingForText = GuestViewLookingForText;

            this.GuestViewSignInText = GuestViewSignInText;

            this.GuestViewOrText = GuestViewOrText;

            this.GuestRegisterForText = GuestRegisterForText;

            // UserOutageView

            this.FindAccountReportText = FindAccountReportText;

            this.FindAccountViewZipCodeText = FindAccountViewZipCodeText;

            this.FindAccountViewPhoneNumberText = FindAccountViewPhoneNumberText;

            this.FindAccountViewOutagesText = FindAccountViewOutagesText;

            this.FindAccountOutageMap = FindAccountOutageMap;

            this.FindAccountCountyOutageText = FindAccountCountyOutageText;

            this.FindAccountReportStreetLightOutageText = FindAccountReportStreetLightOutageText;

            //BillPaymentLocationsView
            this.PaymentLocationErrorText = PaymentLocationErrorText;
            this.PaymentLocationErrorMessageText = PaymentLocationErrorMessageText;
            this.PaymentLocationOkText = PaymentLocationOkText;

            //Auto Pay view
            this.AutoPayViewMessageText = AutoPayViewMessageText;

            this.AutoPayViewPastDueText = AutoPayViewPastDueText;

            this.AutoPayViewMakePaymentText = AutoPayViewMakePaymentText;

            this.AutoPayAccountCurrentText = AutoPayAccountCurrentText;

            this.AutoPayViewPaymentAgreementText = AutoPayViewPaymentAgreementText;

            this.AutoPayViewAccountInfoText = AutoPayViewAccountInfoText;

            this.AutoPayViewOrText = AutoPayViewOrText;

            this.AutoPayViewBillingPaymentText = AutoPayViewBillingPaymentText;

            this.AutoPayViewDashboardText = AutoPayViewDashboardText;


            //Guest Home view

            this.GoodMorningText = GoodMorningText;

            this.GoodAfternoonText = GoodAfternoonText;

            this.GoodEveningText = GoodEveningText;

            this.ViewAccountText = ViewAccountText;

            this.ViewOutageText = ViewOutageText;

            this.ViewUsageText = ViewUsageText;

            this.ViewBillingText = ViewBillingText;

            this.ViewPayInPersonText = ViewPayInPersonText;

            this.ViewContactUsText = ViewContactUsText;

            this.ViewEVMapText = ViewEVMapText;

            // This is the last statement in the body. Once the constructor returns, each property
            // holds its argument, and later changes can only come through the public setters.
            this.ViewSettingText = ViewSettingText;

        }
    }
}
