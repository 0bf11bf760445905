/*
 * Immutable top-level outage summary holding a list of report areas, affected and served customer
 * totals, a report timestamp and a project count.
 */
using System;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Outages
{
    public class OutageSummaryResult
    {
        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to the passed list
        /// show through ReportAreas.
        /// </summary>
        public List<OutageSummaryResultArea> ReportAreas { get; }
        public int CustomersAffected { get; }
        public int CustomersServed { get; }
        public DateTime ReportTimeStamp { get; }
        public int NumberOfProjects { get; }

        public OutageSummaryResult(List<OutageSummaryResultArea> reportAreas, int customersAffected, int customersServed, DateTime reportTimestamp, int numberOfProjects)
        {
            ReportAreas = reportAreas;
            CustomersAffected = customersAffected;
            CustomersServed = customersServed;
            ReportTimeStamp = reportTimestamp;
            NumberOfProjects = numberOfProjects;
        }
    }
}
