/*
 * A named list of intervals that a DeliveryRule offers, plus an optional DefaultIntervalTZ
 * labelled as the default interval; Interval also has a TZ field.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class IntervalGroup
    {
        public int Id { get; set; }
        [DisplayName("Название")]
        public string Name { get; set; }
        [DisplayName("Интервалы")]
        public List<Interval> Intervals { get; set; }
        [DisplayName("Интервал по умолчанию")]
        public int? DefaultIntervalTZ { get; set; }
    }
}
