/*
 * Holds one delivery zone's settings. The coverage polygon is stored once, as the JSON string
 * PolygonJSON, and two typed properties read and write that same string, so setting either one
 * changes what the other returns. GetWorkDaysString turns DeliveryWkDays, sorted by WkDay, into a
 * short label that joins neighbouring days that have a rule into ranges named through
 * CalendarStatic.DayShortNames.
 */
using CALMENO.ClassLibrary.Enums;
using CALMENO.ClassLibrary.Static;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CALMENO.ClassLibrary
{
    /// <summary>
    /// A courier zone inside a region, with its payments, weekday and exception schedules, cost
    /// steps and coverage polygon.
    /// </summary>
    public class DeliveryZone
    {
        public int Id { get; set; }
        [DisplayName("Название зоны доставки")]
        public string Name { get; set; }
        [DisplayName("Id Зоны")]
        public int ZoneId { get; set; }
        [DisplayName("Описание")]
        public string ZoneDescription { get; set; }
        [DisplayName("Порядок перечисления в доставке")]
        public int Order { get; set; }
        [DisplayName("Вопрос выхода из зоны")]
        public string OutZoneQuestion { get; set; }
        [DisplayName("Кастомное увеличение цены %")]
        public int ZonePriceIncrement { get; set; }
        [DisplayName("Группа оплаты")]
        public PaymentGroup PaymentGroup { get; set; }
        [DisplayName("Дни доставок")]
        public List<DeliveryWkDay> DeliveryWkDays { get; set; }
        [DisplayName("Исключения")]
        public List<DeliveryExclutionDate> DeliveryExclutionDates { get; set; }
        [DisplayName("Cтоимости доставок")]
        public List<DeliveryCost> DeliveryСosts { get; set; }
        /// <summary>
        /// Backing store shared by CoordinatePolygon and DoublePolygon; it is hidden from
        /// IntelliSense but still a public settable property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string PolygonJSON { get; set; }
        [DisplayName("Полигон покрытия")]
        public List<Coordinate> CoordinatePolygon
        {
            // Unparseable JSON gives an empty list; a null or empty PolygonJSON is passed straight
            // to the deserializer.
            get
            {
                try
                {
                    // Each read builds a new list, so changing the returned list in place does not
                    // touch PolygonJSON; assign the list back through the setter to store it.
                    return JsonConvert.DeserializeObject<List<Coordinate>>(PolygonJSON);
                }
                catch
                {
                    return new List<Coordinate>();
                }

            }
            // A serialization failure leaves PolygonJSON unchanged.
            set
            {
                try
                {
                    PolygonJSON = JsonConvert.SerializeObject(value);
                }
                catch
                {

                }

            }
        }
        /// <summary>
        /// Reads the same string as a list of number lists; if the stored JSON holds objects rather
        /// than arrays, deserialization fails and the getter returns an empty list.
        /// </summary>
        [DisplayName("Полигон покрытия")]
        public List<List<double>> DoublePolygon
        {
            get
            {
                try
                {
                    return JsonConvert.DeserializeObject<List<List<double>>>(PolygonJSON);
                }
                catch
                {
                    return new List<List<double>>();
                }

            }
            set
            {
                try
                {
                    PolygonJSON = JsonConvert.SerializeObject(value);
                }
                catch
                {

                }
            }
        }
        public string PolygonColor { get; set; }
        /// <summary>
        /// This attribute applies to GetWorkDaysString below, keeping the computed label out of
        /// JSON output.
        /// </summary>
        [JsonIgnore]

        public string GetWorkDaysString
        {
            get
            {
                var result = string.Empty;

                // A null or empty DeliveryWkDays gives an empty string.
                if (DeliveryWkDays != null && DeliveryWkDays.Count() > 0)
                {
                    // Counts entries, not distinct weekdays; seven entries with any null rule fall
                    // through to the range-building branch.
                    if (DeliveryWkDays.Count() == 7 && DeliveryWkDays.All(dwk => dwk.DeliveryRule != null))
                    {
                        result = CalendarStatic.EveryDay;
                    }
                    else
                    {
                        // The first day is taken as the start of a run even when its rule is null.
                        var current = CalendarStatic.DayShortNames[
                            DeliveryWkDays.OrderBy(d => d.WkDay)
                            .First().WkDay
                        ];
                        // WkDay of the last day with a rule, used for the gap test; WkDay must be
                        // a valid index into DayShortNames.
                        var curInt = DeliveryWkDays.OrderBy(d => d.WkDay)
                            .First().WkDay;
                        // Empty while the current run is a single day, so the run is written
                        // without "-".
                        string lastday = string.Empty;
                        // The first day already seeds current, so the loop starts at the second.
                        foreach (var workDay in DeliveryWkDays.OrderBy(d => d.WkDay).Skip(1))
                        {
                            // A day without a rule closes the current run, which is written as
                            // "start" or "start-last".
                            if (workDay.DeliveryRule == null)
                            {
                                // Nothing is written when current is already empty, so consecutive
                                // days without a rule add no empty entries.
                                if (current != string.Empty)
                                {
                                    // A comma goes only between runs, never before the first one.
                                    result += string.IsNullOrEmpty(result) ?
                                        current + (string.IsNullOrEmpty(lastday) ? string.Empty : "-" + lastday) :
                                        "," + current + (string.IsNullOrEmpty(lastday) ? string.Empty : "-" + lastday);
                                }

                                current = string.Empty;
                                lastday = string.Empty;
                            }
                            else if (CalendarStatic.DayShortNames[workDay.WkDay] != current)
                            {
                                // A gap of more than one weekday closes the run and starts a new
                                // one. Otherwise the run is extended: Mon, Tue, Wed gives
                                // "Mon-Wed".
                                if (workDay.WkDay - curInt > 1)
                                {
                                    // Example: Mon then Wed gives a gap of 2, so "Mon" is written
                                    // and Wed starts the next run.
                                    if (current != string.Empty)
                                        result += string.IsNullOrEmpty(result) ?
                                                                    current + (string.IsNullOrEmpty(lastday) ? string.Empty : "-" + lastday) :
                                                                    "," + current + (string.IsNullOrEmpty(lastday) ? string.Empty : "-" + lastday);
                                    current = CalendarStatic.DayShortNames[workDay.WkDay];
                                    // Clearing lastday makes the new run a single day until a
                                    // neighbouring day extends it.
                                    lastday = string.Empty;
                                }
                                else
                                {
                                    // Overwritten on each neighbouring day, so only the last day
                                    // of the run appears after "-".
                                    lastday = CalendarStatic.DayShortNames[workDay.WkDay];
                                }


                                // curInt moves only on days that have a rule, so a day without a
                                // rule between two others keeps them in separate runs because
                                // current was cleared.
                                curInt = workDay.WkDay;
                            }
                        }
                        // The loop writes a run only when a later day closes it, so the final open
                        // run is written here. Example: Mon, Tue and Thu, all with rules, give
                        // "Mon-Tue,Thu".
                        if (current != string.Empty)
                        {
                            result += string.IsNullOrEmpty(result) ?
                                current + (string.IsNullOrEmpty(lastday) ? string.Empty : "-" + lastday) :
                                "," + current + (string.IsNullOrEmpty(lastday) ? string.Empty : "-" + lastday);
                        }
                    }

                }
                // The result is empty when DeliveryWkDays is null or empty; otherwise it is
                // EveryDay or the joined ranges.
                return result;
            }
        }


    }
}
