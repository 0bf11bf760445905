/*
 * Gathers the navigation requests that view models can make: three synchronous GoTo methods that
 * take no arguments, Push methods that open pages, and Show...OnMainPage methods. Only the bill,
 * payment and meter-confirmation pages take their data as arguments.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.Services.NavigationService
{
    public interface INavigationService
    {
        void GoToLoginPage();

        void GoToMainPage();

        /// <summary>
        /// Returns a Task&lt;T&gt; for a view-model type; ICompletableViewModel&lt;T&gt; has a
        /// TaskCompletionSource&lt;T&gt; setter of the matching type.
        /// </summary>
        Task<T> PushModalPromptAsync<T>(Type viewModelType);

        /// <summary>
        /// Takes a view model that is already built, while the other Push methods take plain data
        /// or nothing.
        /// </summary>
        Task PushSecondaryPageAsync(BaseControllerViewModel viewModel);

        Task PushForgotPasswordPageAsync();

        Task ShowAccountPaymentsOnMainPageAsync();

        Task ShowSettingsOnMainPageAsync();

        Task ShowAccountNotificationOnMainPageAsync();

        Task PushAccountBillPageAsync(AccountNumber accountNumber, DateTime billDate);

        Task PushAccountPaymentPageAsync(DateTime paymentDate, decimal paymentAmount);

        Task PushAccountUsagePageAsync();

        Task PushAccountActivityPageAsync();

        Task ShowAccountMeterReadOnMainPageAsync();

        Task ShowProgramEnrolmentDetailsOnMainPageAsync();

        Task PushAccountDetailsPageAsync();

        Task PushAccountBudgetBillingDetailsAsync();

        Task PushAccountPaymentAgreementDetailsAsync();

        Task PushTermsAndConditionsPageAsync();

        Task PushPrivacyPolicyPageAsync();

        Task PushAccountOutageConfirmationPageAsync();

        Task PushPaymentLocationsListPageAsync();

        Task PushAccountMeterConfirmationPageAsync(CreateMeterReadingInput meterReadingInputs, AccountNumber AccountNumber);

        Task PushNonUserAccountAssociationView();

        Task PushUserRegistrationPageAsync();

        Task ShowAccountViewOnMainPageAsync();

        void GoToStartPage();

        Task PushLanguageSelectionPageAsync();
    }
}
