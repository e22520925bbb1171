/*
 * Date and duration helpers for display. Both DateTime.MinValue and SqlDateTime.MinValue count as
 * an empty date, so unset or database-minimum values print as the caller's empty text. WeekStart
 * uses a first day of week set on first read to Monday, and it sets the week buckets of
 * DateTimeToRelativeDateGroup. The formal and relative formats use MathHelper.Nth for day numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace NorraTo
{
    public static class DateTimeHelper
    {

        public static List<DateTime> GetWorkingDays(DateTime StartDate, DateTime EndDate)
        {
            List<DateTime> Result = new List<DateTime>();
            // Both ends are cut to midnight and included, and only Saturdays and Sundays are
            // skipped; e.g. Friday to Monday gives two dates.
            for (DateTime d = StartDate.Date; d <= EndDate.Date; d = d.AddDays(1))
                if ((d.DayOfWeek != DayOfWeek.Saturday) && (d.DayOfWeek != DayOfWeek.Sunday))
                    Result.Add(d);

            return Result;
        }

        public static void GetAgeDescription(DateTime BirthDate, DateTime DeathDate, out string AgeDescription, out string LabelDescription)
        {
            // Mapping DateTime.MinValue onto SqlDateTime.MinValue lets one comparison below cover
            // both empty markers.
            if (BirthDate == DateTime.MinValue)
                BirthDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

            if (DeathDate == DateTime.MinValue)
                DeathDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            LabelDescription = "";
            AgeDescription = "(unknown)";
            if (BirthDate != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                TimeSpan Diff;
                if (DeathDate != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    Diff = DeathDate - BirthDate;
                    LabelDescription = "at time of death";
                    
                }
                else
                {
                    // Without a death date, age is measured to the current local time.
                    Diff = DateTime.Now - BirthDate;
                    LabelDescription = "as of now";
                }
                // Whole days are divided by 365.25 and truncated, e.g. 3653 days gives 10.0014, so
                // 10.
                AgeDescription = ((int)((int)Diff.TotalDays / 365.25f)).ToString();
            }
        }

        public static string DateTimeToString(DateTime Value, string Format, string EmptyResult)
        {
            if ((Value != SqlDateTime.MinValue.Value) && (Value != DateTime.MinValue))
                return Value.ToString(Format);

            return EmptyResult;
        }
        static DayOfWeek? FFirstDayOfWeek = null;
        static DayOfWeek FirstDayOfWeek
        {
            get
            {
                // Set on first read; Monday is the only value it ever takes.
                if(FFirstDayOfWeek == null)
                    FFirstDayOfWeek = DayOfWeek.Monday;
                return FFirstDayOfWeek.Value;
            }
        }
        public static DateTime WeekStart(DateTime Date)
        {
            DateTime Today = Date.Date;
            // Steps back one day at a time, at most six steps; e.g. a Wednesday goes back two days
            // to Monday.
            while(Today.DayOfWeek != FirstDayOfWeek)
                Today = Today.AddDays(-1);

            return Today;
        }

        public static string DateTimeToRelativeDateGroup(DateTime Value, bool IncludeDetail)
        {
            if(Value != DateTime.MinValue)
            {
                if(Value != SqlDateTime.MinValue.Value)
                {
                    DateTime RowDate = Value.Date;
                    DateTime Today = DateTime.Now.Date;
                    string TimeStr = Value.ToString("HH:mm");

                    // The tests run from nearest to farthest, so yesterday is reported by name
                    // even when it also falls in this week.
                    if (RowDate == Today) // Today
                        return "Today" + (IncludeDetail ? " at " + TimeStr : "");
                    else
                        if (RowDate == Today.AddDays(-1)) // Yesterday
                            return "Yesterday" + (IncludeDetail ? " at " + TimeStr : "");
                    else
                        {
                            // Dates older than last week fall through to This Month, then the
                            // month name within the current year, then month and year.
                            DateTime ThisWeekStart = WeekStart(Today);
                            // Last week is the seven days before ThisWeekStart. Without detail it
                            // reads Last Week, and with detail it reads Last with the day name and
                            // time.
                            DateTime LastWeekStart = ThisWeekStart.AddDays(-7);

                            // The current week runs from its Monday up to next Monday, so later
                            // days of this week, future ones included, also get a plain day name.
                            if ((RowDate >= ThisWeekStart) && (RowDate < ThisWeekStart.AddDays(7)))
                                return RowDate.ToString("dddd") + (IncludeDetail ? " at " + TimeStr : ""); // Days of the week in the current week
                            else
                                if ((RowDate >= LastWeekStart) && (RowDate < LastWeekStart.AddDays(7)))
                                return "Last " + (IncludeDetail ? Value.ToString("dddd") + " at " + TimeStr : "Week"); // In the last week - days of the week
                            else
                                // Month
                                if (RowDate.Year == Today.Year) // if the same year, month only
                                    if(RowDate.Month == Today.Month)
                                        return "This Month" + (IncludeDetail ? ", " + MathHelper.Nth(Value.Day) + " at " + TimeStr : "");
                                    else
                                        return RowDate.ToString("MMMM") + (IncludeDetail ? ", " + MathHelper.Nth(Value.Day) + " at " + TimeStr : ""); // June - month of the current year
                                else
                                    return RowDate.ToString("MMM yyyy") + (IncludeDetail ? ", " + MathHelper.Nth(Value.Day) + " at " + TimeStr : ""); // June 2009 - month of a previous year
                        }
                }
            }

            // Empty dates give an empty string.
            return "";
        }

        public static string DateTimeToDaysSince(DateTime Value)
        {
            // Days are truncated toward zero, and a future Value gives a negative count.
            return ((int)(DateTime.Now - Value).TotalDays).ToString() + " days ago";
        }
        public static bool IsEmpty(this DateTime Value)
        {
            if (Value == DateTime.MinValue)
                return true;
            if (Value == SqlDateTime.MinValue.Value)
                return true;
            return false;
        }
        public static string ToFormalDay(this DateTime Value)
        {
            // Day and month names follow the current culture.
            return Value.ToString("dddd") + ", " + MathHelper.Nth(Value.Day) + " " + Value.ToString("MMMM yyyy");
        }
        public static string ToFormalDateTime(this DateTime Value)
        {
            return Value.ToString("HH:mm") + " on " + Value.ToFormalDay();
        }

        public static string ToNiceDisplayString(this TimeSpan Duration)
        {
            // Zero parts and milliseconds are left out, so a zero or negative duration adds
            // nothing; e.g. 1.5 days gives 1 days and 12 hours as parts.
            StringList Result = new StringList();
            if (Duration.Days > 0)
                Result.Add(Duration.Days.ToString() + " days");
            if (Duration.Hours > 0)
                Result.Add(Duration.Hours.ToString() + " hours");
            if (Duration.Minutes > 0)
                Result.Add(Duration.Minutes.ToString() + " minutes");
            if (Duration.Seconds > 0)
                Result.Add(Duration.Seconds.ToString() + " seconds");

            return Result.ToString(", ", " and ");
        }

        public static string ToShortDisplayString(this TimeSpan Duration)
        {
            // Follows the same rules as ToNiceDisplayString with one-letter units, e.g. parts 1d,
            // 2h and 3s.
            StringList Result = new StringList();
            if (Duration.Days > 0)
                Result.Add(Duration.Days.ToString() + "d");
            if (Duration.Hours > 0)
                Result.Add(Duration.Hours.ToString() + "h");
            if (Duration.Minutes > 0)
                Result.Add(Duration.Minutes.ToString() + "m");
            if (Duration.Seconds > 0)
                Result.Add(Duration.Seconds.ToString() + "s");

            return Result.ToString(" ");
        }

    }
}
