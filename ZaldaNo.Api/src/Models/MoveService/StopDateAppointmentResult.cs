/*
 * Stop-date appointment options with the same shape as the start-date result, but with a service
 * address in place of selected meters.
 */
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
	public class StopDateAppointmentResult
	{
		public bool Is90DaysSlotsAvailable { get; set; }
		public bool IsAppointmentRequired { get; set; }
		public bool IsCustomerMustBePresent { get; set; }
		public IEnumerable<Schedule> Schedules { get; set; }
		public string[] DatesNotAvailable { get; set; }
		public Address ServiceAddress { get; set; }
	}
}
