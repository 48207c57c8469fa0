/*
 * Gives a name to a list of DeliveryPayment options; it holds data only and has no logic.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class PaymentGroup
    {
        public int Id { get; set; }
        [DisplayName("Название")]
        public string Name { get; set; }
        [DisplayName("Оплаты")]
        public List<DeliveryPayment> Payments { get; set; }
    }
}
