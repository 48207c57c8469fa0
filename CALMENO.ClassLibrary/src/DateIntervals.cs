/*
 * Pairs one date with its Interval list and derives a default interval and a Russian display label
 * for that date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CALMENO.ClassLibrary
{
    public class DateIntervals
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public List<Interval> Intervals { get; set; } = new List<Interval>();

        public int? DefaultIntervalTZ { get; set; }

        /// <summary>
        /// Returns the first interval whose TZ equals DefaultIntervalTZ. When it is null or nothing
        /// matches, the first interval is returned, and an empty Intervals list makes First throw.
        /// </summary>
        public Interval DefaultInterval
        {
            get
            {
                if (DefaultIntervalTZ == null || Intervals.Where(i => i.TZ == DefaultIntervalTZ).Count() == 0)
                {
                    return Intervals.First();
                }
                else
                {
                    return Intervals.First(i => i.TZ == DefaultIntervalTZ);
                }
            }
        }

        /// <summary>
        /// Today and tomorrow get the words "сегодня" and "завтра", and other dates get the ru-RU
        /// weekday name. Each is followed by the day and month in dd/MM form in parentheses.
        /// </summary>
        public string DateString
        {
            get
            {
                if (this.Date == DateTime.Today)
                    return "сегодня" + " (" + this.Date.ToString("dd/MM", CultureInfo.InvariantCulture) + ")";
                else if (this.Date.AddDays(-1) == DateTime.Today)
                    return "завтра" + " (" + this.Date.ToString("dd/MM", CultureInfo.InvariantCulture) + ")";
                else
                    return this.Date.ToString("dddd", new CultureInfo("ru-RU")) + " (" + this.Date.ToString("dd/MM", CultureInfo.InvariantCulture) + ")";
            }
        }
    }
}
