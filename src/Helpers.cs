using System;
using log4net;

namespace Privevex.Noah.Modules
{
	// used to be in ETONA, but had odd property interactions. Now resides here.
	static class Helpers
	{
        public static bool IsSameCalendarDay(DateTime date1, DateTime date2)
        {
            // Comparing Year and DayOfYear ignores the time of day, so 23:59 on one day and 00:01
            // on the next do not match.
            return ((date1.Year == date2.Year) && (date1.DayOfYear == date2.DayOfYear));
        }

		public static bool CanDeleteAction(DateTime date)
		{
            if (MobileAPISettings.Instance.ActionDeleteTodayOnly)
            {
                // Compares against local DateTime.Now, so a UTC date is matched against the local
                // calendar day.
                return IsSameCalendarDay(DateTime.Now, date);
            }
            else
            {
                return true;
            }
		}
	}
}
