using System;

namespace ValvaLin.Extensions
{
    /// <summary>
    /// Each check reads the local clock (DateTime.Today or DateTime.Now) at call time, so the same
    /// value can give a different answer after midnight.
    /// </summary>
    internal static class DateTimeExtensions
    {
        /// <summary>
        /// Set time component of a datetime
        /// </summary>
        /// <param name="current">The current instance of DateTime</param>
        /// <param name="hour">Hour to set</param>
        public static DateTime SetTime(this DateTime current, int hour)
        {
            return SetTime(current, hour, 0, 0, 0);
        }

        /// <summary>
        /// Set time component of a datetime
        /// </summary>
        /// <param name="current">The current instance of DateTime</param>
        /// <param name="hour">Hour to set</param>
        /// <param name="minute">Minute to set</param>
        public static DateTime SetTime(this DateTime current, int hour, int minute)
        {
            return SetTime(current, hour, minute, 0, 0);
        }

        /// <summary>
        /// Set time component of a datetime
        /// </summary>
        /// <param name="current">The current instance of DateTime</param>
        /// <param name="hour">Hour to set</param>
        /// <param name="minute">Minute to set</param>
        /// <param name="second">Second to set</param>
        public static DateTime SetTime(this DateTime current, int hour, int minute, int second)
        {
            return SetTime(current, hour, minute, second, 0);
        }

        /// <summary>
        /// Set time component of a datetime
        /// </summary>
        /// <param name="current">Current instance of DateTime</param>
        /// <param name="hour">Hour to set</param>
        /// <param name="minute">Minute to set</param>
        /// <param name="second">Second to set</param>
        /// <param name="millisecond">Millisecond to set</param>
        public static DateTime SetTime(this DateTime current, int hour, int minute, int second, int millisecond)
        {
            // Keeps only the calendar date of current. The result's Kind is always Unspecified,
            // and an hour, minute, second or millisecond out of range throws
            // ArgumentOutOfRangeException.
            return new DateTime(current.Year, current.Month, current.Day, hour, minute, second, millisecond);
        }

        /// <summary>
        /// Check if date is today between 12am and 11:59:59pm of today's date
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is today, otherwise false</returns>
        public static bool IsToday(this DateTime date)
        {
            // Only whole days are compared, so any time of day on today's date counts.
            return date.Date == DateTime.Today;
        }

        /// <summary>
        /// Check if date is yesterday between 12am and 11:59:59pm of yesterday's date
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is yesterday, otherwise false</returns>
        public static bool IsYesterday(this DateTime date)
        {
            // Steps back across month and year boundaries. On 1 January this gives 31 December of
            // the previous year.
            var theDate = DateTime.Today.Subtract(TimeSpan.FromDays(1));

            return date.Date == theDate;
        }

        /// <summary>
        /// Check if date is between the first day of this year and a second before the first day of next year
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is this year, otherwise false</returns>
        public static bool IsThisYear(this DateTime date)
        {
            DateRange dateRange = default(DateRange);

            dateRange.Start = new DateTime(DateTime.Today.Year, 1, 1);
            // Start is 1 January 00:00:00 of the current year. End is 31 December 23:59:59 of that
            // year.
            dateRange.End = dateRange.Start.AddYears(1).AddSeconds(-1);

            return date >= dateRange.Start && date < dateRange.End;
        }

        /// <summary>
        /// Check if date is between the first day of last year and a second before the first day of this year
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is last year, otherwise false</returns>
        public static bool IsLastYear(this DateTime date)
        {
            DateRange dateRange = default(DateRange);

            dateRange.Start = new DateTime(DateTime.Today.Year - 1, 1, 1);
            dateRange.End = dateRange.Start.AddYears(1).AddSeconds(-1);

            return date >= dateRange.Start && date < dateRange.End;
        }

        /// <summary>
        /// Check if date is between the first day of this month and a second before the first day of next month
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is this month, otherwise false</returns>
        public static bool IsThisMonth(this DateTime date)
        {
            DateRange dateRange = default(DateRange);

            // Start is midnight on the 1st of the current month.
            dateRange.Start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // AddMonths accounts for months of 28 to 31 days, so End is the last second of the
            // month's final day.
            dateRange.End = dateRange.Start.AddMonths(1).AddSeconds(-1);

            return date >= dateRange.Start && date < dateRange.End;
        }

        /// <summary>
        /// Check if date is between the first day of last month and a second before the first day of this month
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is last month, otherwise false</returns>
        public static bool IsLastMonth(this DateTime date)
        {
            DateRange dateRange = default(DateRange);

            // AddMonths(-1) on the 1st of January gives 1 December of the previous year.
            dateRange.Start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            dateRange.End = dateRange.Start.AddMonths(1).AddSeconds(-1);

            return date >= dateRange.Start && date < dateRange.End;
        }

        /// <summary>
        /// Returns the date range that represents this week
        /// </summary>
        /// <param name="date"></param>
        /// <returns>A date range representing this week</returns>
        private static DateRange ThisWeek(DateTime date)
        {
            DateRange dateRange = default(DateRange);

            // DayOfWeek.Sunday is 0, so weeks start on Sunday. On a Wednesday (3), Start moves
            // back three days to Sunday 00:00:00.
            dateRange.Start = DateTime.Today.Date.AddDays(-(int)DateTime.Today.DayOfWeek);
            // End is the following Sunday 00:00:00 minus one second, which is Saturday 23:59:59.
            dateRange.End = dateRange.Start.AddDays(7).AddSeconds(-1);

            return dateRange;
        }

        /// <summary>
        /// Check if date is between Sunday AM and second before Sunday(next week) AM, marked as this week
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is this week, otherwise false</returns>
        public static bool IsThisWeek(this DateTime date)
        {
            DateRange dateRange = ThisWeek(date);

            return date >= dateRange.Start && date < dateRange.End;
        }

        /// <summary>
        /// Check if date is between Sunday AM and second before Sunday(this week) AM, marked as last week
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is last week, otherwise false</returns>
        public static bool IsLastWeek(this DateTime date)
        {
            DateRange dateRange = ThisWeek(date);

            // Both bounds move back seven days, giving the previous Sunday-to-Saturday span.
            dateRange.Start = dateRange.Start.AddDays(-7);
            dateRange.End = dateRange.End.AddDays(-7);

            return date >= dateRange.Start && date < dateRange.End;
        }

        /// <summary>
        /// Check if date is between the start of the day 7 days ago and the last second of today
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is in last 7 days, otherwise false</returns>
        public static bool IsLast7Days(this DateTime date)
        {
            DateRange dateRange = default(DateRange);

            // Here Start holds the upper bound, 23:59:59 of today.
            dateRange.Start = DateTime.Now.AddDays(1).Date.AddSeconds(-1);
            // End = Start − 8 days + 1 second. If Start is 23:59:59 on day 10, End is 00:00:00 on
            // day 3, which is midnight seven days before today.
            dateRange.End = dateRange.Start.AddDays(-8).AddSeconds(1);

            return date < dateRange.Start && date > dateRange.End;
        }

        /// <summary>
        /// Check if date is between the start of the day 30 days ago and the last second of today
        /// </summary>
        /// <param name="date">Date to verify</param>
        /// <returns>True if date is in last 30 days, otherwise false</returns>
        public static bool IsLast30Days(this DateTime date)
        {
            DateRange dateRange = default(DateRange);

            dateRange.Start = DateTime.Now.AddDays(1).Date.AddSeconds(-1);
            // End = Start − 31 days + 1 second, which is midnight thirty days before today.
            dateRange.End = dateRange.Start.AddDays(-31).AddSeconds(1);

            return date < dateRange.Start && date > dateRange.End;
        }

        /// <summary>
        /// This is a value type. default(DateRange) has both bounds at DateTime.MinValue until they
        /// are set, and editing a copy (as IsLastWeek does) leaves the source unchanged.
        /// </summary>
        public struct DateRange
        {
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
        }
    }
}
