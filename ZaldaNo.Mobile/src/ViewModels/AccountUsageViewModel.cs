/*
 * Presents an account's meter usage for a view. It gathers the meters from the account's
 * contracts, derives the latest and total electric and gas usage, and shows one meter at a time as
 * a MeterViewModel with per-reading colours, an axis label and a unit. The base class calls
 * RefreshViewModelFromAccountAsync with the loaded account, which fills Meters and the usage
 * figures. It then either selects the first meter through RefreshMeter or switches to the no-usage
 * state. PreviousMeterCommand and NextMeterCommand step through Meters by calling RefreshMeter
 * with the stored index minus or plus one, so they only have meters to show after a refresh has
 * set Meters. Label texts load in the constructor and reload whenever a LanguageChanged message
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Common.Extensions;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;
using ZaldaNo.Mobile.Localization;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// The base constructor receives the refresh-failure text and the account info; the
    /// AccountInfo.Account checked in RefreshMeter comes from that base.
    /// </summary>
    public class AccountUsageViewModel : BaseControllerRefreshableAccountViewModel
    {
        #region Text Localization Fields
        /// <summary>
        /// Every label property in this region follows one pattern: an ordinal comparison returns
        /// early when the text is unchanged. PropertyChanged is therefore raised only when LoadText
        /// yields a different string, such as after a language switch.
        /// </summary>
        private string accountUsageViewElectricTitle; 
        public string AccountUsageViewElectricTitle { 
            get { return accountUsageViewElectricTitle; }
            set
            {
                if (string.Equals(accountUsageViewElectricTitle, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewElectricTitle = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewGasTitle; 
        public string AccountUsageViewGasTitle { 
            get { return accountUsageViewGasTitle; }
            set
            {
                if (string.Equals(accountUsageViewGasTitle, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewGasTitle = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewMeterNumberTxt; 
        public string AccountUsageViewMeterNumberTxt { 
            get { return accountUsageViewMeterNumberTxt; }
            set
            {
                if (string.Equals(accountUsageViewMeterNumberTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewMeterNumberTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewEstimatedTxt; 
        public string AccountUsageViewEstimatedTxt { 
            get { return accountUsageViewEstimatedTxt; }
            set
            {
                if (string.Equals(accountUsageViewEstimatedTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewEstimatedTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewActualTxt; 
        public string AccountUsageViewActualTxt { 
            get { return accountUsageViewActualTxt; }
            set
            {
                if (string.Equals(accountUsageViewActualTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewActualTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewCostTxt; 
        public string AccountUsageViewCostTxt { 
            get { return accountUsageViewCostTxt; }
            set
            {
                if (string.Equals(accountUsageViewCostTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewCostTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewNextMeterReadDateTxt; 
        public string AccountUsageViewNextMeterReadDateTxt { 
            get { return accountUsageViewNextMeterReadDateTxt; }
            set
            {
                if (string.Equals(accountUsageViewNextMeterReadDateTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewNextMeterReadDateTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewBillDateColoumTxt; 
        public string AccountUsageViewBillDateColoumTxt { 
            get { return accountUsageViewBillDateColoumTxt; }
            set
            {
                if (string.Equals(accountUsageViewBillDateColoumTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewBillDateColoumTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewMonthsColoumTxt; 
        public string AccountUsageViewMonthsColoumTxt { 
            get { return accountUsageViewMonthsColoumTxt; }
            set
            {
                if (string.Equals(accountUsageViewMonthsColoumTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewMonthsColoumTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewUsageColoumTxt; 
        public string AccountUsageViewUsageColoumTxt { 
            get { return accountUsageViewUsageColoumTxt; }
            set
            {
                if (string.Equals(accountUsageViewUsageColoumTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewUsageColoumTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewBillCostColoumTxt; 
        public string AccountUsageViewBillCostColoumTxt { 
            get { return accountUsageViewBillCostColoumTxt; }
            set
            {
                if (string.Equals(accountUsageViewBillCostColoumTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewBillCostColoumTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewYAxisCostTxt; 
        public string AccountUsageViewYAxisCostTxt { 
            get { return accountUsageViewYAxisCostTxt; }
            set
            {
                if (string.Equals(accountUsageViewYAxisCostTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewYAxisCostTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewYAxisElectricUsageTxt; 
        public string AccountUsageViewYAxisElectricUsageTxt { 
            get { return accountUsageViewYAxisElectricUsageTxt; }
            set
            {
                if (string.Equals(accountUsageViewYAxisElectricUsageTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewYAxisElectricUsageTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewYAxisGasUsageTxt; 
        public string AccountUsageViewYAxisGasUsageTxt { 
            get { return accountUsageViewYAxisGasUsageTxt; }
            set
            {
                if (string.Equals(accountUsageViewYAxisGasUsageTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewYAxisGasUsageTxt = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewNoUsageMsg; 
        public string AccountUsageViewNoUsageMsg { 
            get { return accountUsageViewNoUsageMsg; }
            set
            {
                if (string.Equals(accountUsageViewNoUsageMsg, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewNoUsageMsg = value; 
                NotifyPropertyChanged();
            }
        }
        private string accountUsageViewTooltipTo; 
        public string AccountUsageViewTooltipTo { 
            get { return accountUsageViewTooltipTo; }
            set
            {
                if (string.Equals(accountUsageViewTooltipTo, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountUsageViewTooltipTo = value; 
                NotifyPropertyChanged();
            }
        }
        #endregion 
        private readonly IFeatureService _featureService;
        /// <summary>
        /// Position in Meters of the meter currently shown. Only RefreshMeter writes it, and only
        /// when the requested index is in range, so a rejected index leaves it at the last valid
        /// position.
        /// </summary>
        private int _currentMeterIdx;

        /// <summary>
        /// Neither command has a CanExecute predicate. The range check happens in RefreshMeter,
        /// while HasPreviousMeter and HasNextMeter report whether a neighbouring meter exists.
        /// </summary>
        public Command PreviousMeterCommand { get; }
        public Command NextMeterCommand { get; }

        private bool _hasNextMeter;
        /// <summary>
        /// True while a meter exists after the one shown. It is recomputed on a successful
        /// RefreshMeter and cleared when the screen has no usage.
        /// </summary>
        public bool HasNextMeter
        {
            get => _hasNextMeter;
            // The equality check keeps repeated assignments of the same value from raising
            // PropertyChanged.
            private set
            {
                if (_hasNextMeter == value) return;
                _hasNextMeter = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True while a meter exists before the one shown. It is recomputed on a successful
        /// RefreshMeter and cleared when the screen has no usage.
        /// </summary>
        private bool _hasPreviousMeter;
        public bool HasPreviousMeter
        {
            get => _hasPreviousMeter;
            private set
            {
                if (_hasPreviousMeter == value) return;
                _hasPreviousMeter = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Rebuilt as a new MeterViewModel on every successful RefreshMeter. It is set to null in
        /// the no-usage state or when a requested index is out of range.
        /// </summary>
        private MeterViewModel _meter;
        public MeterViewModel Meter
        {
            get => _meter;
            private set
            {
                if (Equals(_meter, value)) return;
                _meter = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Usage of the most recent electric reading across all electric meters; it is 0 when there
        /// are none, because FirstOrDefault on decimal yields 0.
        /// </summary>
        private decimal _lastElectricUsage;
        public decimal LastElectricUsage
        {
            get => _lastElectricUsage;
            private set
            {
                if (decimal.Equals(_lastElectricUsage, value)) return;
                _lastElectricUsage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Formatted with ToShortDateString, so it follows the current culture, and it is null when
        /// the account has no date. It is only assigned when the account has at least one meter, so
        /// the no-meter branch leaves any earlier value in place.
        /// </summary>
        private string _nextMeterReadDate;
        public string NextMeterReadDate
        {
            get => _nextMeterReadDate;
            private set
            {
                if (string.Equals(_nextMeterReadDate, value, StringComparison.Ordinal)) return;
                _nextMeterReadDate = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Empty in the usage state and the localized no-usage message otherwise. LoadText does not
        /// touch it, so a language change alone does not re-translate it; the next refresh does.
        /// </summary>
        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                NotifyPropertyChanged();
            }
        }

        private decimal _lastGasUsage;
        /// <summary>
        /// Latest gas reading's usage, found the same way as LastElectricUsage; bindings refer to
        /// this exact property name.
        /// </summary>
        public decimal LastlGasUsage
        {
            get => _lastGasUsage;
            private set
            {
                if (decimal.Equals(_lastGasUsage, value)) return;
                _lastGasUsage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Sum of every electric reading's Usage over all electric meters. Together with
        /// TotalGasUsage it decides whether the view shows usage or the no-usage message.
        /// </summary>
        private decimal _totalElectricUsage;
        public decimal TotalElectricUsage
        {
            get => _totalElectricUsage;
            private set
            {
                if (decimal.Equals(_totalElectricUsage, value)) return;
                _totalElectricUsage = value;
                NotifyPropertyChanged();
            }
        }

        private decimal _totalGasUsage;
        public decimal TotalGasUsage
        {
            get => _totalGasUsage;
            private set
            {
                if (decimal.Equals(_totalGasUsage, value)) return;
                _totalGasUsage = value;
                NotifyPropertyChanged();
            }
        }

        private bool _hasUsage;
        /// <summary>
        /// The refresh always assigns HasUsage and HasNoUsage opposite values, so the view can bind
        /// to either one.
        /// </summary>
        public bool HasUsage {
            get => _hasUsage;
            set
            {
                if (_hasUsage == value) return;
                _hasUsage = value;
                NotifyPropertyChanged();
            }
        }

        private bool _hasNoUsage;
        public bool HasNoUsage {
            get => _hasNoUsage;
            set
            {
                if (_hasNoUsage == value) return;
                _hasNoUsage = value;
                NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// Built from the account's contracts in contract order, with null meters removed;
        /// _currentMeterIdx points into this list. Each refresh produces a new list through ToList,
        /// so the reference comparison in the setter raises a notification on every refresh that
        /// yields a non-null list.
        /// </summary>
        private IList<AccountMeter> _meters;
        public IList<AccountMeter> Meters
        {
            get => _meters;
            private set
            {
                if (Equals(Meters, value)) return;
                _meters = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Title is localized once here and is not part of LoadText, so it keeps the language
        /// active at construction.
        /// </summary>
        public AccountUsageViewModel(AccountInfoViewModel accountInfo, IFeatureService featureService, IContentConfigService contentConfigService)
            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            _featureService = featureService;

            PreviousMeterCommand = new Command(PreviousMeter);
            NextMeterCommand = new Command(NextMeter);

            Title = "accountUsageViewTitle".Localized();
            LoadText();
            // A LanguageChanged message from any LanguageSelectionViewModel re-runs LoadText; the
            // sender itself is not used.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        /// <summary>
        /// Each localization key matches its property name with a lowercase first letter. Because
        /// the setters skip equal strings, running this again with the same language raises no
        /// notifications.
        /// </summary>
        private void LoadText()
        {
            AccountUsageViewElectricTitle = "accountUsageViewElectricTitle".Localized();
            AccountUsageViewGasTitle = "accountUsageViewGasTitle".Localized();
            AccountUsageViewMeterNumberTxt = "accountUsageViewMeterNumberTxt".Localized();
            AccountUsageViewEstimatedTxt = "accountUsageViewEstimatedTxt".Localized();
            AccountUsageViewActualTxt = "accountUsageViewActualTxt".Localized();
            AccountUsageViewCostTxt = "accountUsageViewCostTxt".Localized();
            AccountUsageViewNextMeterReadDateTxt = "accountUsageViewNextMeterReadDateTxt".Localized();
            AccountUsageViewBillDateColoumTxt = "accountUsageViewBillDateColoumTxt".Localized();
            AccountUsageViewMonthsColoumTxt = "accountUsageViewMonthsColoumTxt".Localized();
            AccountUsageViewUsageColoumTxt = "accountUsageViewUsageColoumTxt".Localized();
            AccountUsageViewBillCostColoumTxt = "accountUsageViewBillCostColoumTxt".Localized();
            AccountUsageViewYAxisCostTxt = "accountUsageViewYAxisCostTxt".Localized();
            AccountUsageViewYAxisElectricUsageTxt = "accountUsageViewYAxisElectricUsageTxt".Localized();
            AccountUsageViewYAxisGasUsageTxt = "accountUsageViewYAxisGasUsageTxt".Localized();
            AccountUsageViewNoUsageMsg = "accountUsageViewNoUsageMsg".Localized();
            AccountUsageViewTooltipTo = "accountUsageViewTooltipTo".Localized();

        }
        /// <summary>
        /// All work is synchronous, and the method returns an already completed task. There are
        /// three outcomes. When Contracts is null or empty, or every meter is null, the screen goes
        /// to the no-usage state. When meters exist but electric and gas totals are both zero, it
        /// also goes to the no-usage state. Otherwise it enters the usage state with the first
        /// meter selected.
        /// </summary>
        protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            // The null-conditional leaves Meters null when Contracts is null, and the Where drops
            // contracts without a meter. As a result, Meters.Count can be smaller than the
            // contract count.
            Meters = account.Contracts?.Select(c => c.Meter).Where(m => m != null).ToList();
            if (Meters != null && Meters.Count != 0)
            {
                // Year of the newest electric reading, or 0 when there is none, because
                // FirstOrDefault returns the int default. With 0, the year filter below matches
                // nothing and LastElectricUsage becomes 0. For example, readings dated in 2021 and
                // 2023 give 2023.
                int lastElectricUsageYear = Meters.Where(m => m.Type == ServiceType.Electric).SelectMany(m => m.Readings).OrderByDescending(p => p.Date.Year).Select(d => d.Date.Year).FirstOrDefault();
                int lastGasUsageYear = Meters.Where(m => m.Type == ServiceType.Gas).SelectMany(m => m.Readings).OrderByDescending(p => p.Date.Year).Select(d => d.Date.Year).FirstOrDefault();
                // Takes the latest electric reading by date in the latest year. For example,
                // readings in 2022 and 2023 give the most recent 2023 reading's usage.
                LastElectricUsage = Meters.Where(m => m.Type == ServiceType.Electric).SelectMany(m => m.Readings).Where(r => r.Date.Year == lastElectricUsageYear).OrderByDescending(r => r.Date).Select(r => r.Usage).FirstOrDefault();
                // Gas counterpart of the electric line. Only ServiceType.Gas meters count here and
                // only ServiceType.Electric meters count above, so a meter of any other type feeds
                // neither figure.
                LastlGasUsage = Meters.Where(m => m.Type == ServiceType.Gas).SelectMany(m => m.Readings).Where(r => r.Date.Year == lastGasUsageYear).OrderByDescending(r => r.Date).Select(r => r.Usage).FirstOrDefault();
                NextMeterReadDate = account.NextMeterReadDate?.ToShortDateString();
                // Sum over an empty sequence gives 0, so an account with only gas meters has a
                // total electric usage of 0 rather than failing.
                TotalElectricUsage = Meters.Where(m => m.Type == ServiceType.Electric).SelectMany(m => m.Readings).Select(r => r.Usage).Sum();
                TotalGasUsage = Meters.Where(m => m.Type == ServiceType.Gas).SelectMany(m => m.Readings).Select(r => r.Usage).Sum();
                // Either total being nonzero selects the usage state; for example, electric 0 and
                // gas 12.5 still shows usage. RefreshMeter(0) means every refresh returns to the
                // first meter in Meters, whichever meter was shown before.
                if (TotalElectricUsage != 0 || TotalGasUsage != 0)
                {
                    ErrorMessage = "";
                    HasUsage = true;
                    HasNoUsage = false;
                    RefreshMeter(0);
                }
                else
                {
                    // Meter is cleared and both navigation flags are forced false. Meters keeps
                    // its list, though, so the commands can still call RefreshMeter over it.
                    ErrorMessage = "accountUsageViewNoUsageMsg".Localized();
                    HasNoUsage = true;
                    HasUsage = false;
                    Meter = null;
                    HasPreviousMeter = false;
                    HasNextMeter = false;
                }
            }
            else
            {
                // Same no-usage state as the branch above, reached when Meters is null or empty.
                ErrorMessage = "accountUsageViewNoUsageMsg".Localized();
                HasNoUsage = true;
                HasUsage = false;
                Meter = null;
                HasPreviousMeter = false;
                HasNextMeter = false;
            }
            return Task.CompletedTask;

        }
        /// <summary>
        /// From the first meter this calls RefreshMeter(-1), which clears Meter but leaves the
        /// index and both flags unchanged.
        /// </summary>
        private void PreviousMeter()
        {
            RefreshMeter(_currentMeterIdx - 1);
        }

        /// <summary>
        /// From the last meter the index is Meters.Count, which likewise only clears Meter.
        /// </summary>
        private void NextMeter()
        {
            RefreshMeter(_currentMeterIdx + 1);
        }
        /// <summary>
        /// Copying Meters into a local means the bounds check and the indexing below use the same
        /// list even if the property is reassigned meanwhile.
        /// </summary>
        private void RefreshMeter(int meterIndex)
        {
            IList<AccountMeter> meters = Meters;

            // The AccountInfo.Account check comes first, so without a loaded account no meter is
            // built. For example, with 3 meters, index 3 fails because 3 > 2, and so does -1. In
            // these cases only Meter changes.
            if (AccountInfo.Account == null || meters == null || meterIndex < 0 || meterIndex > meters.Count - 1)
            {
                Meter = null;
            }
            else
            {
                var accountMeter = meters[meterIndex];
                var readings = new List<MeterReadingViewModel>();
                var colors = new List<Color>();
                // Each service has one colour pair: the current colour for readings whose type
                // reports IsActual, and the historical colour for the rest. Any meter type other
                // than Electric takes the gas pair.
                var electricHistoricalColor = Color.FromHex("#98A88B");
                var electricCurrentColor = Color.FromHex("#43763B");
                var gasHistoricalColor = Color.FromHex("#AAA6BF");
                var gasCurrentColor = Color.FromHex("#13206F");
                Color historicalColor = accountMeter.Type == ServiceType.Electric ? electricHistoricalColor : gasHistoricalColor;
                Color currentColor = accountMeter.Type == ServiceType.Electric ? electricCurrentColor : gasCurrentColor;
                // Readings are sorted oldest to newest so both the chart order and the
                // previous-reading lookup follow date. OrderBy is stable, so readings with equal
                // dates keep their original relative order.
                var sortedReadings = accountMeter.Readings.OrderBy(r => r.Date).ToList();
                foreach (var reading in sortedReadings)
                {
                    // A reading's start date is the day after the preceding reading in sorted
                    // order, and the first reading gets null. For example, sorted dates 1 March
                    // and 31 March give the second reading a start date of 2 March.
                    DateTime? previousReadingDate = null;
                    // IndexOf returns the position of the first equal entry in the sorted list.
                    // The check that the index minus one is at least zero is what leaves the
                    // reading at position 0 without a previous date.
                    var readingIndex = sortedReadings.IndexOf(reading);
                    if (readingIndex != -1 && readingIndex - 1 >= 0)
                    {
                        previousReadingDate = sortedReadings[readingIndex - 1].Date.AddDays(1);
                    }
                    readings.Add(new MeterReadingViewModel(reading, previousReadingDate));
                    // The colors list stays parallel to readings, with one entry per reading in
                    // the same order.
                    colors.Add(reading.Type.IsActual() ? currentColor : historicalColor);
                }
                // Electric meters get the electric axis label and "kWh", and any other type gets
                // the gas label and "CCF". The label is localized at build time, so after a
                // language change it updates only on the next RefreshMeter.
                Meter = new MeterViewModel(
                    accountMeter,
                    accountMeter.Type == ServiceType.Electric ? "accountUsageViewYAxisElectricUsageTxt".Localized() : "accountUsageViewYAxisGasUsageTxt".Localized(),
                    accountMeter.Type == ServiceType.Electric ? "kWh" : "CCF",
                    historicalColor, currentColor,
                    colors, readings);
                // The index and flags change only after a successful build. For example, with 3
                // meters, index 1 sets both flags true, and index 2 sets HasNextMeter false.
                _currentMeterIdx = meterIndex;
                HasPreviousMeter = meterIndex > 0;
                HasNextMeter = meterIndex < meters.Count - 1;
            }
        }
    }
}
