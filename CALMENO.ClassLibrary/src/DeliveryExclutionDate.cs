/*
 * Gives a name to a list of excluded dates and links them to two DeliveryRule instances, one
 * general and one labelled for the current day; it holds data only.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class DeliveryExclutionDate
    {
        public int Id { get; set; }
        [DisplayName("Название")]
        public string Name { get; set; }
        [DisplayName("Правило")]
        public DeliveryRule DeliveryRule { get; set; }
        [DisplayName("Правило для текущего дня")]
        public DeliveryRule DeliveryRuleCurrentDate { get; set; }
        [DisplayName("Даты")]
        public List<ExcludedDate> ExcludedDates { get; set; }
    }
}
