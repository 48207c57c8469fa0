/*
 * Holds the delivery settings of one region as a flat record, with Russian DisplayName labels for
 * its warehouse, pricing, contact and feature-flag values and a list of CityDelivery entries. The
 * only logic is GeoCode, which derives a short key from Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CALMENO.ClassLibrary
{
    public class DeliveryCity
    {
        public int Id { get; set; }
        [DisplayName("Название региона")]
        public string Name { get; set; }
        [DisplayName("Id дополнительного склада")]
        public int ExtraWarehouseId { get; set; }
        [DisplayName("Прибавлять дней с дополнительного склада")]
        public int ExtraWHDays { get; set; }
        [DisplayName("Увлеличение цены")]
        public int PriceIncrement { get; set; }
        [DisplayName("Координаты по умолчанию")]
        public Coordinate Coordinate { get; set; }
        [DisplayName("Коды регионов по КЛАДР")]
        public string KladrIds { get; set; }
        [DisplayName("Порядок")]
        public int OrderNumber { get; set; }
        [DisplayName("Применять накопительную систему")]
        public bool EnablePersonalDiscount { get; set; }
        [DisplayName("Применять персональные промокоды")]
        public bool EnablePersonalPromo { get; set; }
        [DisplayName("Включено подтверждение заказа по СМС")]
        public bool EnableSMSInform { get; set; }
        [DisplayName("Контактный телефон")]
        public string Phone { get; set; }
        [DisplayName("Включена подарочная упаковка")]
        public bool PackEnabled { get; set; }
        [DisplayName("Цена подарочной упаковки")]
        public int PackPrice { get; set; }
        [DisplayName("Включена экспресс-доставка")]
        public bool ExpressEnabled { get; set; }
        [DisplayName("Включен")]
        public bool Enabled { get; set; }
        [DisplayName("Включена система баллов")]
        public bool PointsEnabled { get; set; }
        [DisplayName("Включены сертификаты")]
        public bool CertificatesEnabled { get; set; }
        [DisplayName("Доступны все товары по экспресс доставке")]
        public bool ExpressOverrideAny { get; set; }
        [DisplayName("Доставки")]
        public List<CityDelivery> DeliveryCitys { get; set; }
        /// <summary>
        /// Returns the first space-separated word when Name has at least one space, otherwise the
        /// whole Name: "Moscow region" gives "Moscow" and "Moscow" stays "Moscow". A leading space
        /// makes the first token, and so the result, an empty string. A null Name throws on Split.
        /// </summary>
        public string GeoCode =>
            Name.Split(' ').Count() > 1 ? Name.Split(' ')[0] : Name;
    }
}
