/*
 * Moves a date by a count of business days, one calendar day at a time, counting only days that
 * are neither Saturday, Sunday nor in the holiday list; a count of zero returns the date
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZaldaNo.Common.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime AddBusinessDays(this DateTime date, int numberOfDays, IEnumerable<DateTime> holidayList = null)
        {
            int addend = numberOfDays < 0 ? -1 : 1;

            DateTime result = date;

            while (numberOfDays != 0)
            {
                result = result.AddDays(addend);
                // Holidays match on the full DateTime value, so time of day must match too.
                bool isHoliday = holidayList != null && holidayList.Contains(result);

                if (!(result.DayOfWeek == DayOfWeek.Saturday ||
                    result.DayOfWeek == DayOfWeek.Sunday ||
                    isHoliday))
                {
                    numberOfDays -= addend;
                }
            }

            return result;
        }
    }
}
