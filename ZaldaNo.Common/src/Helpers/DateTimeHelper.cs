/*
 * Picks the candidate whose date is closest to the target in whole days and returns it with that
 * distance; empty input, or a match that the limit rejects, gives null and 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZaldaNo.Common.Helpers
{
	public static class DateTimeHelper
	{
		public static (DateTime? dateTime, int dateDiff) FindClosest(IEnumerable<DateTime> dates, DateTime? targetDate, int limit = 0)
		{
			
			if (dates == null || !targetDate.HasValue || !dates.Any())
			{
				return (default(DateTime?), 0);
			}
			else
			{
				int nearestDiff = dates.Min(date => Math.Abs((date.Date - targetDate).Value.Days));

				// A limit of 0 means no limit; otherwise the distance must be below it, so limit 3
				// accepts 2 but not 3.
				if (nearestDiff < limit || limit == 0)
				{
					// On a tie, the earliest candidate in sequence order wins.
					var closest = dates.Where(date => Math.Abs((date.Date - targetDate).Value.Days) == nearestDiff).First();
					return (closest, Math.Abs((closest.Date - targetDate).Value.Days));
				}

				return (default(DateTime?), 0);
			}
		}

	}
}
