/*
 * Holds a catalog item's data and works out its per-city stock, availability and prices. Each
 * price lookup first looks for the RegionalStore whose StoreId equals the city id and uses its
 * value when it is positive. Otherwise it falls back to the product-wide MainPrice or
 * MainSalePrice, which can be marked up by a percentage and rounded down to tens. A group product
 * reports stock from its member Products, and gift certificates skip regional prices, markups and
 * stock counts. The result and discount helpers call IsSale, which compares the regional sale
 * price with GetMainPriceForCityID.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using CALMENO.ClassLibrary.Static;

namespace CALMENO.ClassLibrary
{
	public class Product
    {
        
        public int Id
        {
           get;set;
        }

        [DisplayName("Название")]
        public string Name
        {
            get;set;
        }

        [DisplayName("Страница")]
        public string Page
        {
            get;set;
        }

        [DisplayName("Группа товаров")]
        public bool IsGroup
        {
            get;set;
        }

        [DisplayName("Уменьшенное изображение")]
        public string Thumb
        {
            get;set;
        }

        [DisplayName("Основное изображение")]
        public string MainImage
        {
            get;set;
        }

        [DisplayName("Артикул")]
        public string SKU
        {
            get;set;
        }

        /// <summary>
        /// Product-wide list price, used when the city has no positive regional MainPrice;
        /// GetMainPriceForCityID applies the markup to it.
        /// </summary>
        [DisplayName("Основная цена")]
        public int MainPrice
        {
            get;set;
        }

        /// <summary>
        /// Null and 0 both mean there is no product-wide sale, both for ResultBasePrice and for
        /// IsSale.
        /// </summary>
        [DisplayName("Цена со скидкой")]
        public int? MainSalePrice
        {
            get;set;
        }

        /// <summary>
        /// HasPriceOfQuantity needs this to be non-null, QuantityForPOQ to be above 0 and NForPrice
        /// to be null.
        /// </summary>
        [DisplayName("Цена от количества")]
        public int? PriceofQuantity
        {
            get;set;
        }

        [DisplayName("Количество для цены от количесва")]
        public int QuantityForPOQ
        {
            get;set;
        }

        /// <summary>
        /// When true, the PriceIncrement markup is skipped for product-wide prices; regional prices
        /// are returned without a markup in any case.
        /// </summary>
        [DisplayName("Фиксированная цена")]
        public bool FixedPrice
        {
            get;set;
        }

        /// <summary>
        /// Semicolon-separated city ids read by IsNotAvailableForExpress, e.g. "1;5;12".
        /// </summary>
        [DisplayName("Города доставки экспрессом")]
        public string CitiesToExpress
        {
            get;set;
        }

		[DisplayName("Упаковка")]
        public bool IsPackVariant
        {
            get;set;
        }

		/// <summary>
		/// Certificates skip regional prices and markups, and the price helpers fall back to
		/// MainPrice; stock reads as a fixed 10.
		/// </summary>
		[DisplayName("Подарочный серт.")]
		public bool IsCertificate
		{
			get; set;
		}

		[DisplayName("Акция цена от количества")]
		public NForPrice NForPrice
		{
			get; set;
		}

        /// <summary>
        /// Matched by StoreId against a city id, and only the first matching entry is read; the
        /// constructor does not create this list, so it is null until assigned.
        /// </summary>
        [DisplayName("Наличие на складах и цены")]
        public List<RegionalStore> RegionalStores
        {
            get;set;
        }

        [DisplayName("Дата добавления")]
        public DateTime DateAdded
        {
            get;set;
        }

        [DisplayName("Форсированная новинка")]
        public bool ForceNew
        {
            get;set;
        }

        [DisplayName("Хит")]
        public bool Hit
        {
            get;set;
        }

		[DisplayName("Страна")]
		public int Country
		{
			get;set;
		}

        [DisplayName("Вес")]  //gr
        public int? Weight
        {
            get;set;
        }

        [DisplayName("Порций")] 
        public int? Portions
        {
            get;set;
        }

        [DisplayName("Вес порции")]  //gr
        public int? PortionWeight
        {
            get;set;
        }

        [DisplayName("Краткое описание")]
        public string Excerpt
        {
            get;set;
        }

        [DisplayName("Рейтинг")]
        public float? Ratio
        {
            get;set;
        }

        [DisplayName("Популярность")]
        public int? Popularity
        {
            get;set;
        }

        [DisplayName("Основная категория")]
        public int MainCategory
        {
            get;set;
        }

		[DisplayName("Второй сорт")]
		public bool SecondGrade
		{
			get; set;
		}

		[DisplayName("Максимальная скидка (промо-цена)")]
		public bool PreventAddDiscountd
		{
			get; set;
		}

		[DisplayName("Макс. кол-во в заказе")]
		public int MaximumInOrder
		{
			get; set;
		}

		/// <summary>
		/// A city whose CId appears here fails AvaliableForCity, and so InStockForCity, whatever
		/// its stock.
		/// </summary>
		[DisplayName("Последний раз был на складе")]
		public List<CityId> ExludedCitys
		{
			get; set;
		}

        public List<string> groupProductsSKUs
        {
            get;set;
        }

        public List<int> CategoryIds
        {
            get;set;
		}

		public List<string> giftProductsSKUs
		{
			get; set;
		}

		public List<Gift> Gifts
		{
			get;set;
		}

		[DisplayName("Цена в баллах")]
		public virtual int PointsPrice
		{
			get;set;
		}

		/// <summary>
		/// Member products of a group; they are excluded from JSON, so after deserialization a
		/// group has an empty list and GetQuantityForCityID returns 0 for it.
		/// </summary>
		[JsonIgnore]
        public List<Product> Products
        {
            get;set;
        }

		/// <summary>
		/// Shallow copy via MemberwiseClone: the copy and the original share the same list
		/// instances, so adding to RegionalStores or Products on one shows on the other.
		/// </summary>
		public Product Copy()
		{
			return (Product)this.MemberwiseClone();
		}


		/// <summary>
		/// RegionalStores, giftProductsSKUs and NForPrice are not set here and start null.
		/// </summary>
		public Product()
		{
			Products = new List<Product>();
			ExludedCitys = new List<CityId>();
			groupProductsSKUs = new List<string>();
			CategoryIds = new List<int>();
		    Gifts = new List<Gift>();
		}

		/// <summary>
		/// MainPrice 1500 with MainSalePrice 1200 gives 1200; with a sale price of 0 or null, or
		/// for a certificate, it gives 1500.
		/// </summary>
		[JsonProperty(Required = Required.Default)]
		[JsonIgnore]
		public int ResultBasePrice
		{
			get
			{
                if (MainSalePrice == 0 || MainSalePrice == null || IsCertificate)
                    return MainPrice;
				else
					return MainSalePrice.Value;
			}
		}

		/// <summary>
		/// True when forced, or when DateAdded is later than midnight 60 days before today; an item
		/// added exactly at that midnight no longer counts as new.
		/// </summary>
		[JsonIgnore]
		public bool ISNew
		{
			get { return ForceNew || DateAdded > DateTime.Today.AddDays(-60); }
		}


		/// <summary>
		/// A positive regional sale price takes precedence, and the item is on sale only if that
		/// price is below the unmarked main price for the city. That main price is the regional one
		/// when present, else MainPrice. With no regional sale price, any positive MainSalePrice
		/// counts as a sale.
		/// </summary>
		public bool IsSale(int CityId)
		{
            if (HasRegionalSalePrice(CityId))
            {
                if (RegionalStores.FirstOrDefault(rs => rs.StoreId == CityId).SalePrice < GetMainPriceForCityID(CityId, 0))
                    return true;
                else
                    return false;
            }
			if (MainSalePrice != null && MainSalePrice > 0)
				return true;
			else
				return false;
		}

		[JsonIgnore]
		public bool HasGift
		{
		    get { 
				return Gifts != null && Gifts.Any();
			}
		}

		/// <summary>
		/// A null RegionalStores, no store for the city or a null MainPrice all lift to null, and
		/// null &gt; 0 is false.
		/// </summary>
		public bool HasRegionalMainPrice(int CityId)
		{
            if (!IsCertificate && RegionalStores?.FirstOrDefault(rs => rs.StoreId == CityId)?.MainPrice > 0)
                return true;
            else
                return false;
		}

		public bool HasRegionalSalePrice(int CityId)
		{
            if (!IsCertificate && RegionalStores?.FirstOrDefault(rs => rs.StoreId == CityId)?.SalePrice > 0)
                return true;
            else
                return false;
		}

        /// <summary>
        /// The regional check uses != 0, so a store whose PriceOfQuantity is null still passes;
        /// GetQuantityPriceForCityID then falls back to PriceofQuantity.
        /// </summary>
        public bool HasPriceOfQuantity(int CityId)
        {
            if (IsCertificate)
                return false;
            
            if (PriceofQuantity != null && QuantityForPOQ > 0 && NForPrice == null)
            {
                if (RegionalStores.FirstOrDefault(rs => rs.StoreId == CityId).PriceOfQuantity != 0)
                    return true;
                else
                    return false;
            }
            else
                return false;            
        }

		/// <summary>
		/// A null city list counts as not included.
		/// </summary>
		public bool NForPriceMember(int CityId)
		{
            return NForPrice != null && NForPrice.IncludedCitiesIds != null && NForPrice.IncludedCitiesIds.Any(ic => ic == CityId);
		}

		public bool InStockForCity(int id)
		{
   			return GetQuantityForCityID(id) > 0 && AvaliableForCity(id); 
		}

        public bool AvaliableForCity(int id)
		{
			return ExludedCitys.Count(ec => ec.CId == id) == 0;
		}

		/// <summary>
		/// A group reports the smallest stock among its members, each read from that member's own
		/// regional store; members with 7, 3 and 12 give 3. A group with no members gives 0.
		/// </summary>
		public int GetQuantityForCityID(int id)
		{
            if (IsCertificate)
                return 10;
            
            if (!IsGroup)
                return GetQuantityForCityIDSingle(id);
            else if (Products != null && Products.Any())
            {
                int[] quantity = Products.Select(product => product.GetQuantityForCityIDSingle(id)).ToArray();

                if (quantity.Length > 0)
                    return quantity.Min();
            }
			return 0; 
		}

        /// <summary>
        /// Returns 0 when there are no regional stores or none for this id.
        /// </summary>
        private int GetQuantityForCityIDSingle(int id)
        {
            if (RegionalStores == null)
                return 0;

            return RegionalStores.FirstOrDefault(rs => rs.StoreId == id)?.Quantity ?? 0;
        }

        /// <summary>
        /// Buckets stock in steps of 20, capped at 5: 0 gives 0, 1–20 gives 1, 45 gives 3, and 81
        /// or more gives 5.
        /// </summary>
        public int GetQuantityRatioForCityID(int id)
        {
            var ratio = (int)Math.Ceiling(GetQuantityForCityID(id) / 20.0); 
            if (ratio > 5)
                ratio = 5;
            return ratio;
        }

		/// <summary>
		/// Levels 3 and 4 share one label, and level 5 falls to the default case.
		/// </summary>
		public string GetQuantityStringForCityID(int id)
		{
			switch(GetQuantityRatioForCityID(id))
			{
				case 0: 
					return "нет";
				case 1: 
					return "мало";
				case 2: 
					return "немного";
				case 3: 
					return "достаточно";
				case 4: 
					return "достаточно";
				default: 
					return "много";
			}
		}

		/// <summary>
		/// Chooses the Russian plural form: values 10–20 take the "many" form, otherwise the last
		/// digit decides. So 21 takes the "one" form, 23 the "few" form and 25 the "many" form.
		/// </summary>
		[JsonIgnore]
		public string PortionsString
		{
			get
			{
                if (Portions != null)
                {
                    if (Portions >= 10 && Portions <= 20)
                        return string.Format("{0} порций", Portions);

                    switch (Portions.Value % 10)
                    {
                        case 1:
                            return string.Format("{0} порция", Portions);
                        case 2:
                        case 3:
                        case 4:
                            return string.Format("{0} порции", Portions);
                        default:
                            return string.Format("{0} порций", Portions);
                    }
                }
                return string.Empty;
			}
		}
    
		/// <summary>
		/// A positive regional sale price is returned as it is, with no markup. Certificates then
		/// get MainPrice, and everything else gets ResultBasePrice, marked up unless the increment
		/// is 0 or FixedPrice is set. The markup multiplies by (100+inc)/1000, truncates and
		/// multiplies by 10: base 1234 with inc 10 gives 135.74, then 135, then 1350.
		/// </summary>
		public int GetSalePriceForCityID(int Id, int PriceIncrement)
		{          
            if (HasRegionalSalePrice(Id))            
                return RegionalStores.FirstOrDefault(r => r.StoreId == Id).SalePrice.Value;
                
			if (IsCertificate)
				return MainPrice;
            
			if (PriceIncrement == 0 || FixedPrice)             
                return this.ResultBasePrice;             
            else             
                return (int)(ResultBasePrice * ((100 + PriceIncrement) / 1000f))*10;
		}

		/// <summary>
		/// Follows the same order for the list price: the regional main price first, then MainPrice
		/// unmarked for certificates, fixed prices or a zero increment, else MainPrice marked up
		/// and rounded down to tens.
		/// </summary>
		public int GetMainPriceForCityID(int Id, int PriceIncrement)
		{            
            if (HasRegionalMainPrice(Id))            
                return RegionalStores.FirstOrDefault(rs => rs.StoreId == Id).MainPrice.Value; 
                
			if (IsCertificate || FixedPrice || PriceIncrement == 0)
				return MainPrice;
            else            
				return (int)(MainPrice * ((100 + PriceIncrement) / 1000f))*10;            
		}

		/// <summary>
		/// Takes baseBonusPercent off the city main price when no import percent is given or
		/// Country is in localCountrys, else importBonusPercent; main price 1234 with base 10 gives
		/// 1234 × 0.9 = 1110.6, truncated to 1110.
		/// </summary>
		public int BonusPriceByCountry(int cityID, int priceincrement, int baseBonusPercent, int? importBonusPercent, List<int> localCountrys)
		{
			if (IsCertificate)
				return MainPrice; 

			int bonusPercent = 100;
			if (!importBonusPercent.HasValue || localCountrys.Contains(Country))
				bonusPercent = 100 - baseBonusPercent;
			else
				bonusPercent = 100 - importBonusPercent.Value;

			return (int)(GetMainPriceForCityID(cityID, priceincrement) * (bonusPercent / 100f));					
		}	

        /// <summary>
        /// Reads the city's store directly, so a store for that city must exist; HasPriceOfQuantity
        /// makes the same lookup.
        /// </summary>
        public int GetQuantityPriceForCityID(int Id)
        {
            if (RegionalStores.FirstOrDefault(rs => rs.StoreId == Id).PriceOfQuantity != null)
                return RegionalStores.FirstOrDefault(rs => rs.StoreId == Id).PriceOfQuantity.Value;
            else
                return PriceofQuantity.Value;
        }

		public int GetResultPriceForCityID(int Id, int PriceIncrement)
		{
			if (IsSale(Id))
				return GetSalePriceForCityID(Id, PriceIncrement);
			else
				return GetMainPriceForCityID(Id, PriceIncrement);
		}

		/// <summary>
		/// Main price 1500 with sale price 1200 gives a discount of 300.
		/// </summary>
		public int GetDiscountForCityID(int Id, int PriceIncrement)
		{
			if (IsSale(Id))
				return GetMainPriceForCityID(Id, PriceIncrement) - GetSalePriceForCityID(Id, PriceIncrement);
			else 
				return 0;
		}

		/// <summary>
		/// Unknown codes map to 100, the extra key found in ProductStaticDefinitions.Country.
		/// </summary>
		[JsonIgnore]
        public int ResultCountry
        {
            get
            {
                if (ProductStaticDefinitions.Country.ContainsKey(this.Country))
                    return Country;
                else
                    return 100;
            }
        }
        
		/// <summary>
		/// A null or empty list means no city gets express delivery. Otherwise the id must equal a
		/// whole ';'-separated token: with "1;5;12", city 5 returns false and city 2 returns true.
		/// Tokens are not trimmed, so " 5" would not match.
		/// </summary>
		public bool IsNotAvailableForExpress(int cityId)
		{
			if (string.IsNullOrEmpty(CitiesToExpress))
				return true;

            if (CitiesToExpress.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).Contains(cityId.ToString()))
                return false;

			return true; 
		}

    }
}
