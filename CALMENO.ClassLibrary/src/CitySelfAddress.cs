/*
 * Describes one pickup point: its display address, coordinate, price increment, weekday rules,
 * excluded dates, cost tiers and payment group. CityDelivery reads its schedule and tiers when
 * SelfDelivery is set.
 */
using CALMENO.ClassLibrary.Enums;
using CALMENO.ClassLibrary.Extentions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace CALMENO.ClassLibrary
{
    public class CitySelfAddress
    {
        public int Id { get; set; }
        [DisplayName("Имя")]
        public string Name { get; set; }
        [DisplayName("Адрес для отображения")]
        public string Address { get; set; }
        [DisplayName("Координата самовывоза")]
        public Coordinate Coordinate { get; set; }
        /// <summary>
        /// Наценка зоны от общей
        /// </summary>
        [DisplayName("Кастомное увеличение цены %")]
        public int ZonePriceIncrement { get; set; }

        /// <summary>
        /// Read by CityDelivery.GetDeliveryRule: when this is set and the requested date is
        /// tomorrow, passing today's cut-off hour switches tomorrow to its current-day rule
        /// variant.
        /// </summary>
        [DisplayName("Учитывать конец рабочего дня как начало следующего")]
        public bool EndofPreviousAsCurrent { get; set; }

        /// <summary>
        /// группа оплаты
        /// </summary>
        [DisplayName("Группа оплаты")]
        public virtual PaymentGroup PaymentGroup { get; set; }

        /// <summary>
        /// Календарь работы самовывоза
        /// </summary>
        [DisplayName("Рабочие дни пункта самовывоза")]
        public List<DeliveryWkDay> DeliveryWkDays { get; set; }

        /// <summary>
        /// Список исключений
        /// </summary>
        [DisplayName("Исключения")]
        public List<DeliveryExclutionDate> DeliveryExclutionDates { get; set; }

        /// <summary>
        /// Стоимости доставок
        /// </summary>
        [DisplayName("Cтоимости доставок")]
        public List<DeliveryCost> DeliveryСosts { get; set; }

        [DisplayName("Компания ПВЗ")]
        public PickUpCompany PickUpCompany { get; set; }

        [DisplayName("Описание времени работы пункта")]
        public string WorkTimeDescription { get; set; }

        /// <summary>
        /// Appends the GetString text of PickUpCompany in parentheses unless the company is
        /// Undefined; otherwise it returns Address alone.
        /// </summary>
        public string AddressString
        {
            get
            {
                return Address + (this.PickUpCompany != PickUpCompany.Undefined ? $" ({this.PickUpCompany.GetString()})" : string.Empty);
            }
        }
    }
}
