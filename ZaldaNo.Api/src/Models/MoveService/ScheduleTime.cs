/*
 * A time slot with start and end as strings and duration as a double.
 */
namespace ZaldaNo.Api.Models.MoveService
{
    public class ScheduleTime
    {
        public string StartTime { get; set; }
        public double Duration { get; set; }
        public string EndTime { get; set; }
    }
}
