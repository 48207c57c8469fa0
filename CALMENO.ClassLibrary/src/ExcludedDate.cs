/*
 * One date entry with an id, collected by DeliveryExclutionDate.ExcludedDates.
 */
using System;
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class ExcludedDate
    {
        public int Id { get; set; }
        [DisplayName("Дата")]
        public DateTime Date { get; set; }
    }
}
