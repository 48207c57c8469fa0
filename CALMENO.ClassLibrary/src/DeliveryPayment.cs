/*
 * Describes one payment option offered for delivery: a name, an icon string, a cash flag and an
 * integer id labelled as the provider id.
 */
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class DeliveryPayment
    {
        public int Id { get; set; }
        [DisplayName("Название")]
        public string Name { get; set; }
        [DisplayName("Иконка")]
        public string Icon { get; set; }
        [DisplayName("Наличные")]
        public bool CashPayment { get; set; }
        [DisplayName("Ид провайдера")]
        public int CardPaymentId { get; set; }
    }
}
