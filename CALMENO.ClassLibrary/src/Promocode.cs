/*
 * Describes a promo code: its percent discounts, validity dates, free-delivery terms, and limits
 * by city, product or user. XmlSerializer maps it under a promocode root, with explicit element
 * names on most properties. The constructor starts the city and SKU lists empty, while Gifts and
 * ProductsWithReducedPrice start null. DisplayName attributes give the label for each field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALMENO.ClassLibrary
{
    [XmlRoot(ElementName = "promocode")]
    public class Promocode
    {
        public Promocode()
        {
            IncludedCitiesIds = new List<int>();
            SelectedProductSKUs = new List<string>();
        }

        [DisplayName("Id")]
        public int Id
        {
            get;set;
        }

        [DisplayName("Промо-код")]
        [XmlElement(ElementName = "promo")]
        public string Promo
        {
            get;set;
        }

        /// <summary>
        /// Whole-number percent; ImportDiscount holds a separate percent.
        /// </summary>
        [DisplayName("Скидка в %")]
        [XmlElement(ElementName = "discount")]
        public int Discount
        {
            get;set;
        }

		[DisplayName("Скидка на импорт в %")]
		[XmlElement(ElementName = "importdiscount")]
		public int ImportDiscount
		{
			get; set;
		}

        [DisplayName("Начало действия")]
        [XmlElement(ElementName = "startdate")]
        public DateTime Startdate
        {
            get;set;
        }

        [DisplayName("Конец действия")]
        [XmlElement(ElementName = "enddate")]
        public DateTime Enddate
        {
            get;set;
        }

        [DisplayName("Предоставляет беспл. доставку")]
        [XmlElement(ElementName = "freedelivery")]
        public bool FreeDelivery
        {
            get;set;
        }

        [DisplayName("Бесплатная доставка от суммы")]
        [XmlElement(ElementName = "freedeliverysum")]
        public int FreeDeliverySum
        {
            get;set;
        }

        [DisplayName("Наличие не акц.товаров")]
        [XmlElement(ElementName = "notdiscountitems")]
        public bool NotDiscountItems
        {
            get;set;
        }

        [DisplayName("Разовый")]
        [XmlElement(ElementName = "disposable")]
        public bool Disposable
        {
            get;set;
        }

        /// <summary>
        /// Nullable user id, written as the personal XML element.
        /// </summary>
        [DisplayName("Персональный")]
        [XmlElement(ElementName = "personal")]
        public int? userid
        {
            get;set;
        }

        [DisplayName("Только для определенных продуктов")]
        [XmlElement(ElementName = "Selectedprodonly")]
        public bool SelectedProdOnly
        {
            get;set;
        }

        /// <summary>
        /// The element name matches the property name, and the list is empty after construction.
        /// </summary>
        [XmlElement(ElementName = "IncludedCitiesIds")]
        public List<int> IncludedCitiesIds
        {
            get;set;
        }

        [DisplayName("Продукты по промо цене от суммы")]
        [XmlElement(ElementName = "productpromopricesum")]
        public int ProductPromoPriceSum
        {
            get;set;
        }

        [XmlElement(ElementName = "AllowMultipleProduct")]
	    public bool AllowMultipleProduct { get; set; }

		[XmlElement(ElementName = "SelectedProductSKUs")]
		public List<string> SelectedProductSKUs
		{
			get; set;
		}

        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer uses the property name as the element
        /// name.
        /// </summary>
        public List<Gift> Gifts
        {
            get; set;
        }

        /// <summary>
        /// Per-product promo prices, each linked by PromoId and ProductId.
        /// </summary>
        public List<ProductPromoPrice> ProductsWithReducedPrice
        {
            get; set;
        }
    }
}
