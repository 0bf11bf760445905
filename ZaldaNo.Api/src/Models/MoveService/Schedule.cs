/*
 * One date string with its time slots and an array of date strings to disable.
 */
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
	public class Schedule
	{
		public string Date { get; set; }
		public IEnumerable<ScheduleTime> AvailableTimeSlots { get; set; }
		public string[] DatesToBeDisabled { get; set; }
	}
}
