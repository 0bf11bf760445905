/*
 * Manages page navigation for the Xamarin.Forms app by keeping one root page and replacing
 * App.Instance.MainPage to move between the login, main and start pages. Most methods first check
 * that the root is the main page, or the login page for forgot password, and throw otherwise. A
 * method then either asks the main page's view model to switch its inner view, or pushes a
 * secondary page whose child view model is resolved from the Autofac container. Modal prompts push
 * a modal page, wait for the view model to complete a TaskCompletionSource, then pop it. Routes
 * holds path strings made from a section name, "/" and a subroute name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZaldaNo.Common;
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Pages;
using ZaldaNo.Mobile.Views.Pages;
using Xamarin.Forms;
using Autofac;
using ZaldaNo.Api.Models.Accounts.MeterReading;

namespace ZaldaNo.Mobile.Services.NavigationService
{
    public class DefaultNavigationService : INavigationService
    {
        /// <summary>
        /// The root page. It is null until one of the Go methods runs, and every guard checks its
        /// type. Pushes go onto its Navigation stack, which works for the login and main pages
        /// because they are wrapped in a NavigationPage.
        /// </summary>
        private ContentPage _currentPage;

        public void GoToLoginPage()
        {
            // Returning early keeps the existing page and its view model instead of building new
            // ones.
            if (_currentPage?.GetType() == typeof(LoginPage))
            {
                // This VM doesn't need to tear down and re-load 
                return;
            }
            // Replacing MainPage with a new NavigationPage drops whatever pages were stacked on
            // the previous root.
            _currentPage = new LoginPage();
            App.Instance.MainPage = new NavigationPage(_currentPage);
        }

        public void GoToMainPage()
        {
            if (_currentPage?.GetType() == typeof(MainPage))
            {
                // This VM doesn't need to tear down and re-load if it's already the current page;
                // the pages pushed on it (the registration, for one) close.
                _currentPage.Navigation.PopToRootAsync();
                return;
            }
            _currentPage = new MainPage();
            App.Instance.MainPage = new NavigationPage(_currentPage);
        }

        /// <summary>
        /// Throws when the root is not the main page, which includes the null root before any Go
        /// call. Instead of pushing a page, it switches the view hosted inside the main page
        /// through its MainPageModel binding context.
        /// </summary>
        public Task ShowAccountPaymentsOnMainPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }

            return ((MainPageModel)_currentPage.BindingContext).ShowViewAsync(typeof(AccountPayByCheckViewModel));
        }
        
        public Task ShowSettingsOnMainPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            
            return ((MainPageModel)_currentPage.BindingContext).ShowViewAsync(typeof(SettingsViewModel));
        }

        public Task ShowAccountMeterReadOnMainPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            
            return ((MainPageModel)_currentPage.BindingContext).ShowViewAsync(typeof(AccountMeterReadViewModel));
        }
        
        /// <summary>
        /// Unlike the Show methods around it, this one pushes a secondary page instead of switching
        /// the main page's view.
        /// </summary>
        public Task ShowProgramEnrolmentDetailsOnMainPageAsync()
        {
          if (_currentPage?.GetType() != typeof(MainPage))
          {
            throw new Exception("Cannot show page, not on main page!");
          }

          return this.PushSecondaryPageAsync(typeof(ProgramEnrollmentAndEligibilityViewModel));
        }
        
        public Task ShowAccountNotificationOnMainPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }

            return ((MainPageModel)_currentPage.BindingContext).ShowViewAsync(typeof(AccountNotificationViewModel));
        }

        public Task PushPaymentLocationsListPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            
            return PushSecondaryPageAsync(typeof(PaymentLocationsListViewModel));
        }

        /// <summary>
        /// This is the only push guarded by the login page rather than the main page.
        /// </summary>
        public Task PushForgotPasswordPageAsync()
        {
            if (_currentPage?.GetType() != typeof(LoginPage))
            {
                throw new Exception("Cannot forget password, user already logged in!");
            }
            
            return PushSecondaryPageAsync(typeof(ForgotPasswordViewModel));
        }
        
        /// <summary>
        /// There is no root-page guard here. T is the result type the prompt's view model reports
        /// when it completes.
        /// </summary>
        public Task<T> PushModalPromptAsync<T>(Type viewModelType)
        {
            return PushModalPageAndWaitForCompletionAsync<T>(viewModelType);
        }

        public Task PushAccountBillPageAsync(AccountNumber accountNumber, DateTime billDate)
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            // The initializer sets the account and bill date on the view model before it is
            // attached to the page, so the values are in place when the page binds to it.
            return PushSecondaryPageAsync<AccountBillViewModel>(vm =>
            {
                vm.AccountNumber = accountNumber;
                vm.BillDate = billDate;
            });
        }

        public Task PushAccountPaymentPageAsync(DateTime paymentDate, decimal paymentAmount)
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(AccountPaymentViewModel));
        }

        public Task PushAccountUsagePageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(AccountUsageViewModel));
        }

        public Task PushAccountActivityPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(AccountActivityViewModel));
        }

        public Task PushAccountDetailsPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(AccountDetailsViewModel));
        }

        public Task PushAccountBudgetBillingDetailsAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(AccountBudgetBillingDetailsViewModel));
        }

        public Task PushAccountPaymentAgreementDetailsAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(AccountPaymentAgreementDetailsViewModel));
        }

        public Task PushTermsAndConditionsPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }

            return PushSecondaryPageAsync(typeof(TermsAndConditionsViewModel));
        }
        
        public Task PushPrivacyPolicyPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(PrivacyPolicyViewModel));
        }

        public Task PushAccountOutageConfirmationPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }

            return PushSecondaryPageAsync(typeof(AccountOutageConfirmationViewModel));
        }

        /// <summary>
        /// Each call builds a new SecondaryPage and resolves a new view model by type. The cast
        /// throws if the resolved type is not a BaseControllerViewModel. A root page must already
        /// be set, because the push goes through _currentPage.Navigation.
        /// </summary>
        private Task PushSecondaryPageAsync(Type viewModelType)
        {
            var page = new SecondaryPage();
            var vm = (BaseControllerViewModel) App.Instance.Container.Resolve(viewModelType);
            ((SecondaryPageModel) page.BindingContext).Child = vm;
            return _currentPage.Navigation.PushAsync(page);
        }
        
        /// <summary>
        /// This generic overload lets the caller set properties through init after the view model
        /// is resolved and before it becomes the page's child.
        /// </summary>
        private Task PushSecondaryPageAsync<T>(Action<T> init = null) 
            where T : BaseControllerViewModel
        {
            var page = new SecondaryPage();
            var vm = (T)App.Instance.Container.Resolve(typeof(T));
            init?.Invoke(vm);
            ((SecondaryPageModel) page.BindingContext).Child = vm;
            return _currentPage.Navigation.PushAsync(page);
        }
        
        /// <summary>
        /// Unlike the private overloads, this one takes a view model the caller already built and
        /// looks at the modal stack before pushing.
        /// </summary>
        public Task PushSecondaryPageAsync(BaseControllerViewModel viewModel)
        {
            var page = new SecondaryPage();
            ((SecondaryPageModel) page.BindingContext).Child = viewModel;
            
            // If there's a modal stack in the way, put this "on top" of that to make sure it the user sees this
            Page topPage = _currentPage;
            // If a modal prompt is open, the push goes onto the last modal page, so the new page
            // appears above the prompt. For example, with one prompt open, ModalStack has a single
            // entry, the prompt's NavigationPage, and the page is pushed onto it.
            if (_currentPage.Navigation.ModalStack.Any())
            {
                topPage = _currentPage.Navigation.ModalStack.Last();
            }

            return topPage.Navigation.PushAsync(page);
        }

        /// <summary>
        /// It creates the modal page and its view model, links a completion source to the view
        /// model, shows the page and waits for the result, then closes the page.
        /// </summary>
        private async Task<T> PushModalPageAndWaitForCompletionAsync<T>(Type viewModelType)
        {
            var page = new ModalPage();
            var vm = (BaseControllerViewModel)App.Instance.Container.Resolve(viewModelType);
            ((ModalPageModel) page.BindingContext).Child = vm;

            // The type check runs after the page and view model are created. A view model that
            // cannot report a result of type T makes the call throw before anything is shown.
            if (!(vm is ICompletableViewModel<T> completable))
            {
                throw new Exception($"Caller expecting view model model to implement {nameof(ICompletableViewModel<T>)} of type {typeof(T)}");
            }

            var completionSource = new TaskCompletionSource<T>();
            // The view model ends the prompt by completing this source, and that is the only thing
            // that lets this method continue past the wait below.
            completable.TaskCompletionSource = completionSource;

            // Wrapping the modal page in a NavigationPage gives it its own navigation stack, which
            // PushSecondaryPageAsync(viewModel) relies on to push above the prompt.
            await _currentPage.Navigation.PushModalAsync(new NavigationPage(page));

            // If the view model never completes the source, the prompt stays open and the task
            // never finishes. If the source is faulted, the await throws and the pop below is
            // skipped.
            var result = await completionSource.Task;

            // This pops the topmost modal page, which is this prompt as long as nothing else was
            // pushed modally above it.
            await _currentPage.Navigation.PopModalAsync();

            return result;
        }

        public Task PushAccountMeterConfirmationPageAsync(CreateMeterReadingInput meterReadingInputs, AccountNumber AccountNumber)
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            // The initializer gives the terms view model the account and the meter readings before
            // the page binds to it.
            return PushSecondaryPageAsync<AccountMeterReadTermAndConditionViewModel>(vm =>
            {
                vm.AccountNumber = AccountNumber;
                vm.MeterReadingInputs = meterReadingInputs;
            });
        }
        /// <summary>
        /// This goes back to the home menu inside the main page instead of pushing a page.
        /// </summary>
        public Task ShowAccountViewOnMainPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }

            return ((MainPageModel)_currentPage.BindingContext).ShowHomeMenuAsync();
        }
        /// <summary>
        /// There is no root-page guard here. The page is pushed onto whichever root is currently
        /// set.
        /// </summary>
        public Task PushNonUserAccountAssociationView()
        {
            return PushSecondaryPageAsync(typeof(NonUserAccountAssociationViewModel));
        }
        /// <summary>
        /// Returning early, as in the other Go methods, keeps the current start page and its view
        /// model.
        /// </summary>
        public void GoToStartPage()
        {
            if (_currentPage?.GetType() == typeof(StartPage))
            {
                // This VM doesn't need to tear down and re-load 
                return;
            }
            _currentPage = new StartPage();
            // Unlike the login and main pages, the start page is set directly and is not wrapped
            // in a NavigationPage.
            App.Instance.MainPage = _currentPage;
        }
        public Task PushLanguageSelectionPageAsync()
        {
            if (_currentPage?.GetType() != typeof(MainPage))
            {
                throw new Exception("Cannot show page, not on main page!");
            }
            return PushSecondaryPageAsync(typeof(LanguageSelectionViewModel));
        }

        /// <summary>
        /// There is no root-page guard here, so this can be called from either the login page or
        /// the main page.
        /// </summary>
        public Task PushUserRegistrationPageAsync()
        {
            return PushSecondaryPageAsync(typeof(UserRegistrationViewModel));
        }
    }

    /// <summary>
    /// The composite routes are computed once when the type is initialized, from fields declared
    /// above them. For example, RoutePaymentsPayByCheck becomes "payments/pay-by-check". Only the
    /// two parameter names are compile-time constants; the other fields are static fields that can
    /// be reassigned.
    /// </summary>
    public static class Routes
    {
        public const string AccountParameter = "acct";
        public const string BillDateParameter = "date";
        
        // Payments
        public static string RoutePayments = "payments";
        
        public static string SubRoutePaymentsPay = "pay";
        public static string SubRoutePaymentsPayByCheck = "pay-by-check";
        public static string SubRoutePaymentsPayByCard = "pay-by-card";
        public static string SubRoutePaymentsRequestPaymentAgreement = "request-payment-agreement";
        public static string SubRoutePaymentsRequestPaymentExtension = "request-payment-extension";
        public static string SubRoutePaymentsLocations = "locations";
        
        public static string RoutePaymentsPay = RoutePayments + "/" + SubRoutePaymentsPay;
        public static string RoutePaymentsPayByCheck = RoutePayments + "/" + SubRoutePaymentsPayByCheck;
        public static string RoutePaymentsPayByCard = RoutePayments + "/" + SubRoutePaymentsPayByCard;
        public static string RoutePaymentsRequestPaymentAgreement = RoutePayments + "/" + SubRoutePaymentsRequestPaymentAgreement;
        public static string RoutePaymentsRequestPaymentExtension = RoutePayments + "/" + SubRoutePaymentsRequestPaymentExtension;
        public static string RoutePaymentsLocations = RoutePayments + "/" + SubRoutePaymentsLocations;
        
        // Outages
        public static string RouteOutages = "outages";
        
        public static string SubRouteOutagesReportAccount = "report-account";
        public static string SubRouteOutagesMap = "map";
        public static string SubRouteOutagesSummary = "summary";
        public static string SubRouteOutagesReportStreetlight = "report-streetlight";

        /// <summary>
        /// This route uses the "report-account" subroute, so its value is "outages/report-account".
        /// </summary>
        public static string RouteOutagesReport = RouteOutages + "/" + SubRouteOutagesReportAccount;
        public static string RouteOutagesMap = RouteOutages + "/" + SubRouteOutagesMap;
        public static string RouteOutagesSummary = RouteOutages + "/" + SubRouteOutagesSummary;
        /// <summary>
        /// The value is "outages/report-streetlight"; the field name ends in "Out" but the path
        /// does not.
        /// </summary>
        public static string RouteOutagesReportStreetlightOut = RouteOutages + "/" + SubRouteOutagesReportStreetlight;

        // Home
        public static string RouteHome = "home";
        
        public static string SubRouteHomeActivity = "activity";
        public static string SubRouteHomeMeterRead = "meter-read";
        public static string SubRouteHomeBill = "bill";
        public static string SubRouteHomeUsage = "usage";
        public static string SubRouteHomeDetails = "details";
        public static string SubRouteHomeBudgetBillingDetails = "budget-billing-details";
        public static string SubRouteHomePaymentAgreementDetails = "payment-agreement-details";
        
        public static string RouteHomeActivity = RouteHome + "/" + SubRouteHomeActivity;
        public static string RouteHomeMeterRead = RouteHome + "/" + SubRouteHomeMeterRead;
        public static string RouteHomeBill = RouteHome + "/" + SubRouteHomeBill;
        public static string RouteHomeUsage = RouteHome + "/" + SubRouteHomeUsage;
        public static string RouteHomeDetails = RouteHome + "/" + SubRouteHomeDetails;
        public static string RouteHomeBudgetBillingDetails = RouteHome + "/" + SubRouteHomeBudgetBillingDetails;
        public static string RouteHomePaymentAgreementDetails = RouteHome + "/" + SubRouteHomePaymentAgreementDetails;

        // Profile
        public static string RouteProfile = "profile";
        
        public static string SubRouteProfileUser = "user";
        public static string SubRouteProfileAccount = "account";
        public static string SubRouteProfileAccountNotification = "notification";
        public static string SubRouteProfileApp = "app";
        
        public static string RouteProfileUser = RouteProfile + "/" + SubRouteProfileUser;
        public static string RouteProfileAccount = RouteProfile + "/" + SubRouteProfileAccount;
        /// <summary>
        /// The value is "profile/notification", with no "account" segment.
        /// </summary>
        public static string RouteProfileAccountNotification = RouteProfile + "/" + SubRouteProfileAccountNotification;
        public static string RouteProfileApp = RouteProfile + "/" + SubRouteProfileApp;
        
        // Contact ZaldaNo
        public static string RouteContact = "contact";
        
        public static string SubRouteContactChat = "chat";
        public static string SubRouteContactEmail = "email";
        public static string SubRouteContactPhone = "phone";
        public static string SubRouteContactMail = "mail";

        public static string RouteContactChat = RouteContact + "/" + SubRouteContactChat;
        public static string RouteContactEmail = RouteContact + "/" + SubRouteContactEmail;
        public static string RouteContactPhone = RouteContact + "/" + SubRouteContactPhone;
        public static string RouteContactMail = RouteContact + "/" + SubRouteContactMail;

        // Login
        public static string RouteLogin = "login";
        
        public static string SubRouteLoginRecoverPassword = "recover-password";
        
        /// <summary>
        /// The value is "login/recover-password".
        /// </summary>
        public static string RouteLoginRecoverPassword = RouteLogin + "/" + SubRouteLoginRecoverPassword;
    }
}
