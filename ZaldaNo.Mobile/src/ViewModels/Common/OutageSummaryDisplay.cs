/*
 * Holds the outage summary in display form. OutageSummaryDisplay carries the totals and a list of
 * row view models, and each row wraps one OutageSummaryDisplayArea. An area nests its sub-areas
 * recursively as plain areas, not as rows. The only changeable state is each row's ShowDetails and
 * ExpandSymbol, which raise PropertyChanged for the bindings and are set from outside these types.
 */
using System;
using System.Collections.Generic;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// The outage summary as shown: its areas, totals and report time.
    /// </summary>
    public class OutageSummaryDisplay
    {
        public List<OutageSummaryDisplayAreaViewModel> ReportAreas { get; }
        public int CustomersAffected { get; }
        public int CustomersServed { get; }
        public DateTime ReportTimeStamp { get; }
        public int NumberOfProjects { get; }

        public OutageSummaryDisplay(List<OutageSummaryDisplayAreaViewModel> reportAreas, int customersAffected, int customersServed, DateTime reportTimeStamp, int numberOfProjects)
        {
            // The list is stored as given, not copied, so later changes the caller makes to it
            // show here.
            ReportAreas = reportAreas;
            CustomersAffected = customersAffected;
            CustomersServed = customersServed;
            ReportTimeStamp = reportTimeStamp;
            NumberOfProjects = numberOfProjects;
        }
    }

    /// <summary>
    /// An outage area (or sub-area) as shown, its ETR status already turned into display text.
    /// </summary>
    public class OutageSummaryDisplayArea
    {
        /// <summary>
        /// Sub-areas are plain areas, not row view models, so they have no expand state of their
        /// own.
        /// </summary>
        public List<OutageSummaryDisplayArea> OutageSubAreas { get; }
        /// <summary>
        /// Etr is a non-nullable DateTime, so an area always carries a value; whether it means
        /// anything is given by the EtrStatus text.
        /// </summary>
        public DateTime Etr { get; }
        public string AreaName { get; }
        public int CustomersAffected { get; }
        public int CustomersServed { get; }
        public string EtrStatus { get; }
        /// <summary>
        /// The count is optional per area, unlike the summary's NumberOfProjects, which is a plain
        /// int.
        /// </summary>
        public int? NumberOfProjects { get; }

        public OutageSummaryDisplayArea(List<OutageSummaryDisplayArea> outageSubAreas, DateTime etr, string areaName, int customersAffected, int customersServed, string etrStatus, int? numberOfProjects)
        {
            OutageSubAreas = outageSubAreas;
            Etr = etr;
            AreaName = areaName;
            CustomersAffected = customersAffected;
            CustomersServed = customersServed;
            EtrStatus = etrStatus;
            NumberOfProjects = numberOfProjects;
        }
    }

    /// <summary>
    /// An area row of the summary list, collapsed ("+") until tapped.
    /// </summary>
    public class OutageSummaryDisplayAreaViewModel : BaseViewModel
    {
        private bool _showDetails;
        /// <summary>
        /// SetProperty raises PropertyChanged only when the value differs, so setting "+" again
        /// while collapsed notifies nothing.
        /// </summary>
        private string _expandSymbol = "+";

        public OutageSummaryDisplayArea Area { get; }

        public bool ShowDetails
        {
            get => _showDetails;
            // The property name comes from CallerMemberName, so the change is raised as
            // "ShowDetails".
            set => SetProperty(ref _showDetails, value);
        }

        public string ExpandSymbol
        {
            get => _expandSymbol;
            set => SetProperty(ref _expandSymbol, value);
        }

        public OutageSummaryDisplayAreaViewModel(OutageSummaryDisplayArea area)
        {
            Area = area;
        }
    }
}
