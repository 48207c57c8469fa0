/*
 * Describes one delivery price tier. By its labels, Sum is the minimum order total for Cost to
 * apply, and the tier also holds user-facing texts, a flag for appending the cost to the text, and
 * the delivery SKU. It holds data only.
 */
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class DeliveryCost
    {
        public int Id { get; set; }
        [DisplayName("Минимальная сумма")]
        public int Sum { get; set; }
        [DisplayName("Стоимость доставки")]
        public int Cost { get; set; }
        [DisplayName("Текст для пользователя")]
        public string Text { get; set; }
        [DisplayName("Текст при увеличении стоимости")]
        public string IncreasedText { get; set; }
        [DisplayName("Добавлять сумму к тексту")]
        public bool AddCost { get; set; }
        [DisplayName("Артикул доставки")]
        public string SKU { get; set; }
    }
}
