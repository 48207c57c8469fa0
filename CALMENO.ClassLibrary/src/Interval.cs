/*
 * Describes a delivery time window with start and end hour and minute, a cost, an optional
 * lead-time limit and nested intervals. It builds its display name from these values.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class Interval
    {
        public int Id { get; set; }
        [DisplayName("TZ")]
        public int TZ { get; set; }
        public string Name
        {
            get
            {
                // Example: StartHour 9, StartMinute 0, EndHour 12, EndMunute 30 and IntervalCost
                // 150 give "09:00 - 12:30 (150Р)". Each part is zero-padded to two digits, and a
                // cost of zero or below leaves out the bracket.
                var result = $"{StartHour.ToString("D2")}:{StartMinute.ToString("D2")} - {EndHour.ToString("D2")}:{EndMunute.ToString("D2")}";
                if (IntervalCost > 0)
                    result += " (" + IntervalCost.ToString() + "Р)";
                return result;
            }
        }
        [DisplayName("Cтартовый час")]
        public int StartHour { get; set; }
        [DisplayName("Cтартовая минута")]
        public int StartMinute { get; set; }
        [DisplayName("Конечный час")]
        public int EndHour { get; set; }
        [DisplayName("Конечная минута")]
        public int EndMunute { get; set; }
        [DisplayName("Стоимость интервала")]
        public int IntervalCost { get; set; }
        /// <summary>
        /// GetIntervalsByOrdered drops this interval when this value is at least the rounded number
        /// of hours until its start; null turns the check off.
        /// </summary>
        [DisplayName("Заказ не менее чем за (часов)")]
        public int? IntervalBeforeHours { get; set; }
        /// <summary>
        /// Must be non-null when the interval passes through GetIntervalsByOrdered, which counts
        /// and sorts it.
        /// </summary>
        [DisplayName("Включенные интервалы")]
        public List<Interval> InternalIntervals { get; set; }
    }
}
