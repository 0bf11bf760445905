/*
 * One area in an outage summary, with an Etr time, an EtrStatus, customer counts, an optional
 * project count and nested sub-areas of the same type, so areas form a tree.
 */
using System;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Outages
{
    public class OutageSummaryResultArea
    {
        /// <summary>
        /// The parameters come in a different order from the properties. NumberOfProjects is
        /// nullable here, while OutageSummaryResult uses a plain int.
        /// </summary>
        public OutageSummaryResultArea(List<OutageSummaryResultArea> outageSubAreas, DateTime etr, string areaName, int customersAffected, int customersServed, EtrStatusEnum etrStatus, int? numberOfProjects)
        {
            OutageSubAreas = outageSubAreas;
            Etr = etr;
            AreaName = areaName;
            CustomersAffected = customersAffected;
            CustomersServed = customersServed;
            EtrStatus = etrStatus;
            NumberOfProjects = numberOfProjects;
        }

        public DateTime Etr { get; }
        public string AreaName { get; }
        public EtrStatusEnum EtrStatus { get; }
        public int CustomersAffected { get; }
        public int CustomersServed { get; }
        public List<OutageSummaryResultArea> OutageSubAreas { get; }
        public int? NumberOfProjects { get; }
    }
}
