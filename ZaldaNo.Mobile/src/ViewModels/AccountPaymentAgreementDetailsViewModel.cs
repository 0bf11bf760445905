/*
 * Shows an account's installment payment agreement as bindable properties and a list of
 * per-payment view models. The overridden RefreshViewModelFromAccountAsync receives the account
 * result and copies the plan's values into change-notifying properties. It then maps each plan
 * payment to a PaymentAgreementPaymentViewModel whose status text comes from the content config
 * service. Label strings are loaded by LoadText when the object is built, and again whenever a
 * "LanguageChanged" message arrives from LanguageSelectionViewModel, so captions follow the chosen
 * language without an account refresh. Every setter compares against the stored value first and
 * notifies only on a real change.
 */
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Account data arrives only through the refresh override; the captions are filled
    /// independently of it, so they are set even before any account has loaded.
    /// </summary>
    public class AccountPaymentAgreementDetailsViewModel : BaseControllerRefreshableAccountViewModel
    {
        /// <summary>
        /// Both flags keep their previous value, false at first, until a refresh finds an
        /// installment plan.
        /// </summary>
        private bool _isSigned;
        private bool _isLongTerm;
        private DateTime _dateOffered;
        private DateTime? _dateSigned;
        /// <summary>
        /// Figures for the follow-on plan; they stay at 0 and null until a refresh runs with an
        /// account that has a plan.
        /// </summary>
        private decimal _amountOwedInNextAgreement;
        private int _numPaymentsInNextAgreement;
        private DateTime? _dateOfNextAgreement;
        /// <summary>
        /// Caption fields, one per label on the screen, written only by LoadText through the public
        /// setters below.
        /// </summary>
        private string _accountPaymentAgreementDetailsViewDateOfferedTxt;
        private string _accountPaymentAgreementDetailsViewDateSignedTxt;
        private string _accountPaymentAgreementDetailsViewAmountOwedTxt;
        private string _accountPaymentAgreementDetailsViewNumberPaymentsTxt;
        private string _accountPaymentAgreementDetailsViewDateofNextTxt;
        private string _accountPaymentAgreementDetailsViewDateDueTxt;
        private string _accountPaymentAgreementDetailsViewStatusTxt;
        private string _accountPaymentAgreementDetailsViewAmountDueTxt;
        private string _accountPaymentAgreementDetailsViewAmountPaidTxt;
        /// <summary>
        /// Replaced as a whole new list on each refresh rather than edited in place, which is what
        /// lets the setter's change check fire.
        /// </summary>
        private IList<PaymentAgreementPaymentViewModel> _payments;
        /// <summary>
        /// Kept after construction because the refresh needs it to turn each payment's status into
        /// display text.
        /// </summary>
        private readonly IContentConfigService _contentConfigService;

        public bool IsSigned
        {
            get => _isSigned;
            private set
            {
                // Returning early avoids a redundant PropertyChanged when a refresh repeats the
                // same value; the same guard is used in every setter of this class.
                if (_isSigned == value)
                    return;

                _isSigned = value;

                NotifyPropertyChanged(nameof(IsSigned));
            }
        }

        public bool IsLongTerm
        {
            get => _isLongTerm;
            private set
            {
                if (_isLongTerm == value)
                    return;

                _isLongTerm = value;

                NotifyPropertyChanged(nameof(IsLongTerm));
            }
        }

        public DateTime DateOffered
        {
            get => _dateOffered;
            private set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so the same instant stored
                // with a different Kind counts as unchanged and raises no notification.
                if (DateTime.Equals(_dateOffered, value))
                    return;

                _dateOffered = value;

                NotifyPropertyChanged(nameof(DateOffered));
            }
        }

        public DateTime? DateSigned
        {
            get => _dateSigned;
            private set
            {
                // Nullable.Equals treats two nulls as equal and null versus a date as different;
                // for example, null to null is skipped, while null to a signing date notifies.
                if (Nullable.Equals(DateSigned, value))
                    return;

                _dateSigned = value;

                NotifyPropertyChanged(nameof(DateSigned));
            }
        }

        public decimal AmountOwedInNextAgreement
        {
            get => _amountOwedInNextAgreement;
            private set
            {
                // Decimal equality ignores scale, so going from 150.0m to 150.00m counts as no
                // change and does not notify.
                if (decimal.Equals(_amountOwedInNextAgreement, value))
                    return;

                _amountOwedInNextAgreement = value;

                NotifyPropertyChanged(nameof(AmountOwedInNextAgreement));
            }
        }

        public int NumPaymentsInNextAgreement
        {
            get => _numPaymentsInNextAgreement;
            private set
            {
                if (_numPaymentsInNextAgreement == value)
                    return;

                _numPaymentsInNextAgreement = value;

                NotifyPropertyChanged(nameof(NumPaymentsInNextAgreement));
            }
        }

        public DateTime? DateOfNextAgreement
        {
            get => _dateOfNextAgreement;
            private set
            {
                // Same null rules as DateSigned: the next-agreement date notifies only when it
                // moves between null and a date, or between two different dates.
                if (Nullable.Equals(DateOfNextAgreement, value))
                    return;

                _dateOfNextAgreement = value;

                NotifyPropertyChanged(nameof(DateOfNextAgreement));
            }
        }

        public string AccountPaymentAgreementDetailsViewDateOfferedTxt
        {
            get => _accountPaymentAgreementDetailsViewDateOfferedTxt;
            set
            {
                // Ordinal comparison means a translation that differs only in letter case still
                // counts as a change and notifies.
                if (string.Equals(_accountPaymentAgreementDetailsViewDateOfferedTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewDateOfferedTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewDateOfferedTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewDateSignedTxt
        {
            get => _accountPaymentAgreementDetailsViewDateSignedTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewDateSignedTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewDateSignedTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewDateSignedTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewAmountOwedTxt
        {
            get => _accountPaymentAgreementDetailsViewAmountOwedTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewAmountOwedTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewAmountOwedTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewAmountOwedTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewNumberPaymentsTxt
        {
            get => _accountPaymentAgreementDetailsViewNumberPaymentsTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewNumberPaymentsTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewNumberPaymentsTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewNumberPaymentsTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewDateofNextTxt
        {
            get => _accountPaymentAgreementDetailsViewDateofNextTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewDateofNextTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewDateofNextTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewDateofNextTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewDateDueTxt
        {
            get => _accountPaymentAgreementDetailsViewDateDueTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewDateDueTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewDateDueTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewDateDueTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewStatusTxt
        {
            get => _accountPaymentAgreementDetailsViewStatusTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewStatusTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewStatusTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewStatusTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewAmountDueTxt
        {
            get => _accountPaymentAgreementDetailsViewAmountDueTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewAmountDueTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewAmountDueTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewAmountDueTxt));
            }
        }

        public string AccountPaymentAgreementDetailsViewAmountPaidTxt
        {
            get => _accountPaymentAgreementDetailsViewAmountPaidTxt;
            set
            {
                if (string.Equals(_accountPaymentAgreementDetailsViewAmountPaidTxt, value, StringComparison.Ordinal))
                    return;
                _accountPaymentAgreementDetailsViewAmountPaidTxt = value;
                NotifyPropertyChanged(nameof(AccountPaymentAgreementDetailsViewAmountPaidTxt));
            }
        }

        public IList<PaymentAgreementPaymentViewModel> Payments
        {
            get => _payments;
            private set
            {
                // For a List this Equals is reference equality, so the fresh list built on every
                // refresh always notifies, even when its contents match the old one.
                if (Equals(Payments, value))
                    return;

                _payments = value;

                NotifyPropertyChanged(nameof(Payments));
            }
        }

        /// <summary>
        /// Constructor for AccountPaymentAgreementDetailsViewModel.
        /// </summary>
        /// <param name="accountInfo">An initialized AccountInfoViewModel containing information about the selected account.</param>
        /// <param name="contentConfigService">A content configuration service.</param>
        public AccountPaymentAgreementDetailsViewModel(AccountInfoViewModel accountInfo, IContentConfigService contentConfigService)
            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            // The title is localized once here; LoadText does not set Title, so a later language
            // change does not rewrite it in this class.
            Title = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewTitle");
            _contentConfigService = contentConfigService;

            // Captions are loaded before the subscription starts, so they are filled from the
            // first binding rather than only after a language change.
            LoadText();

            // The handler ignores the sender and reruns LoadText; since each setter skips
            // unchanged text, only captions whose translation changed notify the view.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        /// <summary>
        /// Each key is looked up in the current language and assigned through its property setter,
        /// so calling this repeatedly is harmless.
        /// </summary>
        void LoadText()
        {
            AccountPaymentAgreementDetailsViewDateOfferedTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewDateOfferedTxt");
            AccountPaymentAgreementDetailsViewDateSignedTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewDateSignedTxt");
            AccountPaymentAgreementDetailsViewAmountOwedTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewAmountOwedTxt");
            AccountPaymentAgreementDetailsViewNumberPaymentsTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewNumberPaymentsTxt");
            AccountPaymentAgreementDetailsViewDateofNextTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewDateofNextTxt");
            AccountPaymentAgreementDetailsViewDateDueTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewDateDueTxt");
            AccountPaymentAgreementDetailsViewStatusTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewStatusTxt");
            AccountPaymentAgreementDetailsViewAmountDueTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewAmountDueTxt");
            AccountPaymentAgreementDetailsViewAmountPaidTxt = LocalizationExtensions.Localized("accountPaymentAgreementDetailsViewAmountPaidTxt");
        }


        protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            // A null account or an account without an installment plan returns at once, leaving
            // every property at whatever the last successful refresh set.
            if (account?.InstallmentPlan == null)
                return Task.CompletedTask;

            IsSigned = account.InstallmentPlan.IsSigned;
            // IsLongTerm is true exactly when the plan reports a subsequent plan; the
            // next-agreement fields below describe that following plan.
            IsLongTerm = account.InstallmentPlan.HasSubsequentPlan;
            DateOffered = account.InstallmentPlan.DateOfferred;
            // DateAccepted is nullable; an unsigned plan is expected to leave DateSigned null
            // while IsSigned is false.
            DateSigned = account.InstallmentPlan.DateAccepted;
            AmountOwedInNextAgreement = account.InstallmentPlan.AmountOwedInNextPlan;
            NumPaymentsInNextAgreement = account.InstallmentPlan.NumPaymentsInNextPlan;
            DateOfNextAgreement = account.InstallmentPlan.DateOfNextPlan;
            // ToList runs the projection right away, so the status lookup happens here, once per
            // payment, rather than each time the view enumerates the list.
            Payments = account.InstallmentPlan.Payments.Select(p =>
            {
                // The raw status value is turned into display text by the content config service
                // before it reaches the row view model.
                string statusMessage = _contentConfigService.GetInstallmentPlanPaymentStatusMessage(p.Status);

                return new PaymentAgreementPaymentViewModel(p.DueDate, statusMessage, p.AmountDue, p.AmountPaid);
            }).ToList();

            // All of the work is synchronous, so an already-completed task meets the async
            // signature of the override.
            return Task.CompletedTask;
        }
    }
}
