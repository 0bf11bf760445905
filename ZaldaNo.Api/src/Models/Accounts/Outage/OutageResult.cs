/*
 * Holds read-only outage details: reporting source, a nullable ETR, status, comments and cause.
 * All are set once by the constructor, and comments and cause may be null.
 */
using System;

namespace ZaldaNo.Api.Models.Accounts.Outage
{
    public class OutageResult
    {
        public ReportingSourceEnum ReportingSource { get; }

        public DateTime? ETR { get; }

        public StatusEnum Status { get; }

        public string Comments { get; }

        public string Cause { get; }

        public OutageResult(ReportingSourceEnum reportingSource, DateTime? etr, StatusEnum status, string comments, string cause)
        {
            ReportingSource = reportingSource;
            ETR = etr;
            Status = status;
            Comments = comments;
            Cause = cause;
        }
    }
}
