/*
 * Start-date appointment options: availability and appointment flags, selected meters, per-date
 * schedules and unavailable dates; the collections stay null until assigned.
 */
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
    public class StartDateAppointmentResult
    {
        public bool Is90DaysSlotsAvailable { get; set; }
        public bool IsAppointmentRequired { get; set; }
        public bool IsCustomerMustBePresent { get; set; }
        public IList<Installation> SelectedMeters { get; set; }
        public IEnumerable<Schedule> Schedules { get; set; }
        public string[] DatesNotAvailable { get; set; }
    }
}
