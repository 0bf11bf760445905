/*
 * Builds the county outage summary screen. Each refresh asks the outage API for a county-level
 * summary and turns every report area and its sub-areas into display records with formatted ETR
 * text. It then publishes the raw result and the shaped display through bindable properties. Label
 * strings are loaded in the constructor and reloaded whenever a "LanguageChanged" message arrives
 * from LanguageSelectionViewModel. ETR phrases are localized only while a refresh runs, so
 * LoadText leaves them alone. ToggleAreaDetails collapses the previously chosen area when another
 * one is chosen.
 */
using ZaldaNo.Api.Models.Outages;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.OutageApiService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Menu metadata puts this screen in the Outages category at position 2.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Outages, Order = 2, Title = "Outage Summary", Image = "ZaldaNo.Mobile.Resources.svgs.list.svg", Visibility = MenuItemVisibilityEnum.Both)]
    public class OutageSummaryViewModel : BaseControllerRefreshableViewModel, IMenuItem
    {
        /// <summary>
        /// Used only by RefreshViewModelAsync to fetch the county summary.
        /// </summary>
        private readonly IOutageApiService _outageApiService;

        /// <summary>
        /// Raw API result, replaced as a whole on each refresh; OutageSummaryDisplay is derived
        /// from it.
        /// </summary>
        public OutageSummaryResult OutageSummaryResult
        {
            get => outageSummaryResult;
            set
            {
                // Skips the change notification when an equal value is assigned again.
                if (Equals(outageSummaryResult, value)) return;
                outageSummaryResult = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Shaped data the page binds to; a new instance is built on every refresh, so the
        /// notification fires each time.
        /// </summary>
        public OutageSummaryDisplay OutageSummaryDisplay
        {
            get => outageSummaryDisplay;
            set
            {
                if (Equals(outageSummaryDisplay, value)) return;
                outageSummaryDisplay = value;
                NotifyPropertyChanged();
            }
        }

        public string OutageSummaryViewTotalCustomersOutTxt
        {
            get => outageSummaryViewTotalCustomersOutTxt;
            set
            {
                // Ordinal comparison means the label only re-notifies when its text really
                // differs, for example after a language switch that changes the wording.
                if (string.Equals(outageSummaryViewTotalCustomersOutTxt, value, StringComparison.Ordinal)) return;
                outageSummaryViewTotalCustomersOutTxt = value;
                NotifyPropertyChanged();
            }
        }

        public string OutageSummaryViewTotalOutagesTxt
        {
            get => outageSummaryViewTotalOutagesTxt;
            set
            {
                if (string.Equals(outageSummaryViewTotalOutagesTxt, value, StringComparison.Ordinal)) return;
                outageSummaryViewTotalOutagesTxt = value;
                NotifyPropertyChanged();
            }
        }

        public string OutageSummaryViewTownTxt
        {
            get => outageSummaryViewTownTxt;
            set
            {
                if (string.Equals(outageSummaryViewTownTxt, value, StringComparison.Ordinal)) return;
                outageSummaryViewTownTxt = value;
                NotifyPropertyChanged();
            }
        }

        public string OutageSummaryViewOutTxt
        {
            get => outageSummaryViewOutTxt;
            set
            {
                if (string.Equals(outageSummaryViewOutTxt, value, StringComparison.Ordinal)) return;
                outageSummaryViewOutTxt = value;
                NotifyPropertyChanged();
            }
        }

        public string OutageSummaryViewETRTxt
        {
            get => outageSummaryViewETRTxt;
            set
            {
                if (string.Equals(outageSummaryViewETRTxt, value, StringComparison.Ordinal)) return;
                outageSummaryViewETRTxt = value;
                NotifyPropertyChanged();
            }
        }

        public string OutageSummaryViewLastUpdatedTxt
        {
            get => outageSummaryViewLastUpdatedTxt;
            set
            {
                if (string.Equals(outageSummaryViewLastUpdatedTxt, value, StringComparison.Ordinal)) return;
                outageSummaryViewLastUpdatedTxt = value;
                NotifyPropertyChanged();
            }
        }

        private OutageSummaryResult outageSummaryResult;

        private OutageSummaryDisplay outageSummaryDisplay;

        /// <summary>
        /// Area last passed to ToggleAreaDetails; null until the first toggle. It is not cleared on
        /// refresh, so afterwards it can point to an area from the previous list.
        /// </summary>
        private OutageSummaryDisplayAreaViewModel OldArea;

        private string outageSummaryViewTotalCustomersOutTxt;

        private string outageSummaryViewTotalOutagesTxt;

        private string outageSummaryViewTownTxt;
        private string outageSummaryViewOutTxt;
        private string outageSummaryViewETRTxt;
        private string outageSummaryViewLastUpdatedTxt;

        public OutageSummaryViewModel(IOutageApiService outageApiService,
                                      IContentConfigService contentConfigService)
            : base(contentConfigService.RefreshFailedMessage())
        {
            _outageApiService = outageApiService;
            // Marks the view model as initializing before the first refresh has run.
            BusyStatus = BusyStatusEnum.Initializing;
            LoadText();
            // Any LanguageSelectionViewModel sending "LanguageChanged" makes the labels reload;
            // the sender is ignored.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        private void LoadText()
        {
            Title = "outageSummaryViewTitle".Localized();
            OutageSummaryViewTotalCustomersOutTxt = "outageSummaryViewTotalCustomersOutTxt".Localized();
            OutageSummaryViewTotalOutagesTxt = "outageSummaryViewTotalOutagesTxt".Localized();
            OutageSummaryViewTownTxt = "outageSummaryViewTownTxt".Localized();
            OutageSummaryViewOutTxt = "outageSummaryViewOutTxt".Localized();
            OutageSummaryViewETRTxt = "outageSummaryViewETRTxt".Localized();
            OutageSummaryViewLastUpdatedTxt = "outageSummaryViewLastUpdatedTxt".Localized();
        }

        /// <summary>
        /// Every appearance calls RefreshAsync, so the summary is reloaded each time the page is
        /// shown.
        /// </summary>
        protected override async Task OnAppearingAsync() => await RefreshAsync();

        protected override async Task RefreshViewModelAsync()
        {
            // ConfigureAwait(true) resumes on the captured context, so the property sets that
            // follow raise their notifications there.
            OutageSummaryResult = await _outageApiService.GetOutageSummaryAsync(OutageRequestEnum.County).ConfigureAwait(true);
            var OutageSummaryResultAreaViewModels = new List<OutageSummaryDisplayAreaViewModel>();
            foreach (var area in OutageSummaryResult.ReportAreas)
            {
                var OutageSubAreasDisplays = new List<OutageSummaryDisplayArea>();
                foreach (var subArea in area.OutageSubAreas)
                {
                    // Each sub-area's ETR text is computed from its own status, time and
                    // affected-customer count.
                    var etr = ParseETR(subArea.EtrStatus, subArea.Etr, subArea.CustomersAffected);
                    // Sub-areas get null for their own child list, because nesting here is only
                    // one level deep.
                    OutageSubAreasDisplays.Add(new OutageSummaryDisplayArea(null, subArea.Etr, subArea.AreaName, subArea.CustomersAffected, subArea.CustomersServed, etr, subArea.NumberOfProjects));
                }
                var etrValue = ParseETR(area.EtrStatus, area.Etr, area.CustomersAffected);
                // Each top-level area is wrapped in an OutageSummaryDisplayAreaViewModel, the type
                // ToggleAreaDetails works on.
                OutageSummaryResultAreaViewModels.Add(new OutageSummaryDisplayAreaViewModel(new OutageSummaryDisplayArea(OutageSubAreasDisplays, area.Etr, area.AreaName, area.CustomersAffected, area.CustomersServed, etrValue, area.NumberOfProjects)));
            }

            // The report timestamp is converted to local time before display, and the totals come
            // straight from the result.
            OutageSummaryDisplay = new OutageSummaryDisplay(OutageSummaryResultAreaViewModels, OutageSummaryResult.CustomersAffected, OutageSummaryResult.CustomersServed, OutageSummaryResult.ReportTimeStamp.ToLocalTime(), OutageSummaryResult.NumberOfProjects);
        }

        /// <summary>
        /// Maps the ETR status to display text: Expired (being re-evaluated) and NotSpecified
        /// (pending) give localized phrases, Specified and Overwritten give a local date, and any other status gives an empty string.
        /// </summary>
        [SuppressMessage("Minor Bug", "S1905:Redundant casts should not be used", Justification = "<Pending>")]
        private static string ParseETR(EtrStatusEnum etrStatus, DateTime rawEtr, int custAff)
        {
            // Any status not matched below keeps this empty string.
            string etr = "";
            if (etrStatus == EtrStatusEnum.Expired)
            {
                etr = "outageSummaryViewBeingReevaluatedTxt".Localized();
            }
            else if (etrStatus == EtrStatusEnum.NotSpecified)
            {
                // A NotSpecified ETR reads as pending only when customers are out; with custAff 0
                // the text stays empty.
                if (custAff > 0)
                {
                    etr = "outageSummaryViewPendingTxt".Localized();
                }
                else
                {
                    etr = "";
                }
            }
            else if (etrStatus == EtrStatusEnum.Specified || etrStatus == EtrStatusEnum.Overwritten)
            {
                try
                {
                    // DateTime.MinValue is treated as no date at all and shown as unknown.
                    if (rawEtr == DateTime.MinValue)
                    {
                        etr = "outageSummaryViewUnknownTxt".Localized();
                    }
                    else
                    {
                        // For example, an ETR at 14:30 local time on 5 March renders as "Mar 5,
                        // 2:30 PM" under an en-US culture.
                        etr = rawEtr.ToLocalTime().ToString("MMM d, h:mm tt", CultureInfo.CurrentCulture);
                    }
                }
                catch
                {
                    // Any exception from the conversion or formatting also falls back to the
                    // unknown text.
                    etr = "outageSummaryViewUnknownTxt".Localized();
                }
            }

            return etr;
        }

        /// <summary>
        /// Choosing the same area again flips it. Choosing a different one collapses the old area
        /// and expands the new one. Example: choose A (A open), choose B (A closed, B open), choose
        /// B again (B closed, and OldArea stays B). ExpandSymbol follows ShowDetails, with "-" for
        /// open and "+" for closed.
        /// </summary>
        internal void ToggleAreaDetails(OutageSummaryDisplayAreaViewModel area)
        {
            if (OldArea == area)
            {
                area.ShowDetails = !area.ShowDetails;
                area.ExpandSymbol = (area.ShowDetails ? "-" : "+");
            }
            else
            {
                if (OldArea != null)
                {
                    OldArea.ShowDetails = false;
                    OldArea.ExpandSymbol = "+";
                }

                area.ShowDetails = true;
                area.ExpandSymbol = "-";
                OldArea = area;
            }
        }
    }
}
