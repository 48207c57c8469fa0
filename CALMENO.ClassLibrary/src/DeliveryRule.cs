/*
 * Defines a delivery scheduling rule: order-ahead limits, working-hour cutoffs, day offsets and a
 * per-interval order cap, together with an IntervalGroup. GetIntervalsByOrdered turns the group's
 * intervals into the list offered for a given date. It filters them against the current clock and
 * places each interval's nested intervals right after their parent. The other settings are not
 * used inside this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CALMENO.ClassLibrary
{
    public class DeliveryRule
    {
        public int Id { get; set; }
        [DisplayName("Имя правила")]
        public string Name { get; set; }
        [DisplayName("Группа интервалов")]
        public IntervalGroup IntervalGroup { get; set; }
        [DisplayName("Максимальное количество заказов за интервал")]
        public int MaxOrdersForInterval { get; set; }
        [DisplayName("Учитывать число минут до интервала")]
        public bool CheckMininunMins { get; set; }
        [DisplayName("Минимальное число минут до интервала")]
        public int MininunMinBeforeInterval { get; set; }
        [DisplayName("Заказ не менее чем за (дней)")]
        public int OrderBeforeDays { get; set; }
        [DisplayName("Заказ до часа")]
        public int OrderBeforeMaxHour { get; set; }
        [DisplayName("Конец рабочего дня (час)")]
        public int WorkingHour { get; set; }
        [DisplayName("Конец приема заказов на следующий день (час)")]
        public int WorkingHourNextDay { get; set; }
        [DisplayName("Сколько добавлять дней во время рабочего дня")]
        public int AddDaysInWH { get; set; }
        [DisplayName("Сколько добавлять дней после рабочего дня")]
        public int AddDaysOutWH { get; set; }

        /// <summary>
        /// Returns the top-level intervals sorted by StartHour, each followed by its
        /// InternalIntervals, also sorted by StartHour. The date is expected to be a midnight
        /// value, because it is compared with DateTime.Today and StartHour is added to it.
        /// IntervalGroup and its Intervals must be non-null.
        /// </summary>
        public List<Interval> GetIntervalsByOrdered(DateTime date)
        {
            var result = new List<Interval>();
            List<Interval> intervals;
            // Only a date exactly equal to today at midnight takes the same-day branch; a date
            // with a time part always takes this first branch.
            if (DateTime.Today != date)
            {
                intervals =
                    IntervalGroup.Intervals
                    .OrderBy(i => i.StartHour)
                    .ToList();
            }
            else
            {
                if (CheckMininunMins)
                {
                    // Example: at 13:40 with MininunMinBeforeInterval 30, checkDate is 14:10 and
                    // curhour is 14. Intervals starting at hour 14 or earlier are dropped, and
                    // those from 15 on remain. StartMinute is not considered. If the added minutes
                    // pass midnight, Hour wraps around: 23:50 plus 30 gives hour 0.
                    DateTime checkDate = DateTime.Now;
                    checkDate = checkDate.AddMinutes(MininunMinBeforeInterval);
                    var curhour = checkDate.Hour;
                    intervals = IntervalGroup.Intervals
                        .Where(i => i.StartHour > curhour)
                        .OrderBy(i => i.StartHour)
                        .ToList();
                }
                else
                {
                    intervals =
                    IntervalGroup
                    .Intervals
                    .OrderBy(i => i.StartHour)
                    .ToList();
                }
            }

            foreach (var interval in intervals)
            {
                // hourdif is the hours from now until the interval starts, rounded with
                // Math.Round's default round-half-to-even. At 10:20, an interval at 14 today is
                // 3h40 away and gives 4. An IntervalBeforeHours of 4 skips it, while 3 keeps it.
                // Past intervals give a negative hourdif, so any non-negative limit skips them.
                var beforeTime = date.AddHours(interval.StartHour);
                var timeSpan = (beforeTime - System.DateTime.Now);
                int hourdif = (int)Math.Round(timeSpan.TotalHours);

                if (interval.IntervalBeforeHours != null && interval.IntervalBeforeHours >= hourdif)
                {
                    continue;
                }

                result.Add(interval);
                // InternalIntervals must be non-null here. Nested intervals are added only when
                // their parent passes, and they never go through the IntervalBeforeHours check
                // themselves.
                if (interval.InternalIntervals.Count() > 0)
                {
                    foreach (var intern in interval.InternalIntervals.OrderBy(i => i.StartHour))
                    {
                        result.Add(intern);
                    }
                }

            }

            return result;
        }
    }
}
