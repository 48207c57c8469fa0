/*
 * Links a weekday number to a DeliveryRule and to a separate rule labelled for the current day;
 * this class does not define how WkDay is numbered.
 */
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class DeliveryWkDay
    {
        public int Id { get; set; }
        [DisplayName("День недели")]
        public int WkDay { get; set; }
        [DisplayName("Правило")]
        public DeliveryRule DeliveryRule { get; set; }
        [DisplayName("Правило текущего дня")]
        public DeliveryRule DeliveryRuleCurrentDay { get; set; }
    }
}
