/*
 * Prices one cart row, which is a product and a quantity. GetProductPrice takes the sale or main
 * city price and lowers it to an N-for price when matching rows across the whole cart reach the
 * group quantity. If that does not apply, it lowers it to a volume price when this row alone
 * reaches its threshold. GetResultProductPrice compares that store price with a promo-code price
 * and a personal-discount price, both computed from the undiscounted main price. It returns the
 * lowest of the three, or, in the promo-only, discount-only and sale-only modes, returns the
 * chosen kind only when it wins. The row helpers multiply these unit prices by Quantity and
 * subtract them from the full row sum to report savings.
 */
using CALMENO.ClassLibrary.Enums;
using CALMENO.ClassLibrary.Static;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALMENO.ClassLibrary
{
    public class CartLine
    {
        public int ID { get; set; }
        public Product Product { get; set; }
        public int Quantity { get; set; }

        /// <summary>
        /// Shallow copy: the clone shares the same Product instance, so a change made to the
        /// product through the copy is also seen by the original.
        /// </summary>
        public CartLine Copy()
        {
            return (CartLine)MemberwiseClone();
        }

        /// <summary>
        /// A positive MaximumInOrder marks a capped product, and GetResultProductPrice then skips
        /// promo and personal discounts for it.
        /// </summary>
        public bool HasProductRestrictedMaxiumInOrder
        {
            get
            {
                return Product.MaximumInOrder > 0;
            }
        }

        public bool NotAvailableForExpress(int CityId)
        {

            return Product.IsNotAvailableForExpress(CityId);
        }

        /// <summary>
        /// Volume pricing counts only this row's own Quantity against QuantityForPOQ; unlike the
        /// N-for check, other rows in the cart are not added.
        /// </summary>
        bool RowPriceForQuantity(int CityId)
        {
            if (Product.HasPriceOfQuantity(CityId) && Product.QuantityForPOQ <= Quantity)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rows must be the whole cart, because the N-for check sums quantities across it. A
        /// promotion only ever lowers the price: with a base of 500, an N-for price of 450 gives
        /// 450, while an N-for price of 520 leaves 500.
        /// </summary>
        public int GetProductPrice(int CityID, int PriceIncrement, List<CartLine> rows)
        {
            int price;

            if (Product.IsSale(CityID))
            {
                price = Product.GetSalePriceForCityID(CityID, PriceIncrement);
            }
            else
            {
                price = Product.GetMainPriceForCityID(CityID, PriceIncrement);
            }
            // N-for takes precedence, so when both promotions qualify the volume price is never
            // looked at.
            if ((RowQualifiedforNForQuantity(CityID, rows) || RowPriceForQuantity(CityID)))     //считаем цену, и применяем акции
            {
                if (RowQualifiedforNForQuantity(CityID, rows))                                  //цена по акции N=M
                {
                    price = Product.NForPrice.Price < price ? Product.NForPrice.Price : price;
                }
                else                                                                //цена по акции объема
                {
                    price = Product.GetQuantityPriceForCityID(CityID) < price ? Product.GetQuantityPriceForCityID(CityID) : price;
                }

            }

            return price;
        }

        public int GetResultProductPrice(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows, bool promoonly, bool discountonly, bool saleonly)
        {
            // Certificates skip every rule and return MainPrice directly rather than a city price
            // with the increment applied.
            if(Product.IsCertificate)
            {
                return Product.MainPrice;
            }
            var price = GetProductPrice(CityID, priceincrement, rows);

            if (Product.PreventAddDiscountd || Product.MaximumInOrder > 0) //если запрещены скидки, или стоит ограничение на кол-во выводим цену по акции или(базовую)
            {
                return price;
            }

            // Promo and personal prices start from the main city price, not from the sale or N-for
            // price, so they never stack on a promotion; only the cheapest of the three is used.
            int initprice = Product.GetMainPriceForCityID(CityID, priceincrement);
            int promoprice = initprice;
            if (promo != null && promo.Discount > 0)
            {
                // A promo limited to selected products applies only when this SKU is in its list.
                if (!promo.SelectedProdOnly || promo.SelectedProductSKUs.Contains(Product.SKU))
                {
                    // Example: a main price of 1000 with Discount 15 gives round(1000 × 0.85) =
                    // 850. An imported product under ImportDiscount 10 would get 900 instead.
                    if(promo.ImportDiscount==0 || ProductStaticDefinitions.LocalCountrys.Contains(Product.Country))  //получаем цену по промокоду
                    {
                        promoprice = (int)Math.Round(initprice * ((100 - promo.Discount) / 100f));
                    }
                    else                                           //если стоит промокод на импорт и товар импортный - получаем цена по промокоду на импорт
                    {
                        promoprice = (int)Math.Round(initprice * ((100 - promo.ImportDiscount) / 100f));
                    }                   
                }
            }

            // A null, zero or negative personal discount leaves the main price unchanged; a
            // discount of 20 on 1000 gives 800.
            int discountprice = discount.HasValue && discount>0? (int)Math.Round(initprice * ((100 - discount.Value) / 100f)) : initprice;   //цена по персональной
                                                                                                                                     //применяем более выгодную скидку
            int marginalPrice = new[] { price, promoprice, discountprice }.Min();

            // In the single-source modes, the chosen price comes back only when it beats the
            // others; otherwise the main price is returned, so that kind shows no saving. A tie
            // between promo and personal goes to the promo.
            if (promoonly)
            {
                if ((promoprice != marginalPrice) || (promoprice> discountprice) || (promoprice >= price))    //если цена по промокоду не является марж или она не выгодна то применяем базовую цену 
                    return initprice;
                return promoprice;
            }
            if (discountonly)
            {
                if ((discountprice != marginalPrice) || discountprice >= promoprice || discountprice >= price)    //если цена по перс скидке не является марж или она не выгодна то применяем базовую цену 
                    return initprice;
                return discountprice;
            }
            // The sale-only mode returns the store price whenever it equals the minimum, ties
            // included.
            if(saleonly)
            {
                if(price != marginalPrice)
                    return initprice;
                return price;
            }
            return marginalPrice;
        }

        /// <summary>
        /// Counts the quantities of every row whose SKU is in the product's N-for group. For
        /// example, a group quantity of 3 with matching rows of 2 and 1 qualifies.
        /// </summary>
        bool RowQualifiedforNForQuantity(int cityID, List<CartLine> rows)
        {

            if (Product.NForPriceMember(cityID))
            {
                int quantity = 0;

                foreach (var i in rows)
                {
                    if (Product.NForPrice.ProductSKUs.Contains(i.Product.SKU))
                    {
                        quantity += i.Quantity;
                    }
                }
                if (quantity >= Product.NForPrice.Quantity)
                {
                    return true;
                }

                return false;
            }
            return false;
        }

        /// <summary>
        /// Undiscounted row sum, used as the base from which GetPromoOnlyDiscount and
        /// GetPersonalOnlyDiscount subtract.
        /// </summary>
        public int GetRowFullSum(int CityID, int priceincrement)
        {
            return Product.GetMainPriceForCityID(CityID, priceincrement) * Quantity;
        }

        public int GetRowStoreSum(int CityID, int priceincrement, List<CartLine> rows)
        {
            return GetProductPrice(CityID, priceincrement, rows) * Quantity;
        }

        public int GetRowResultSum(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows)
        {

            return GetResultProductPrice(CityID, promo, discount, priceincrement, rows,false, false, false) * Quantity;
        }

        /// <summary>
        /// Subtracts the country-dependent bonus from the discounted row sum: a result of 1000 with
        /// a bonus of 200 gives 800. It returns 0 when the bonus covers the whole sum, and also
        /// whenever the product forbids discounts.
        /// </summary>
        public int GetRowBonusSumByCountry(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows,int BaseBonusPercent, int? ImportBonusPercent)
        {
            var BonusSum = Product.BonusPriceByCountry(CityID, priceincrement, BaseBonusPercent, ImportBonusPercent, ProductStaticDefinitions.LocalCountrys) * Quantity;
            if (Product.PreventAddDiscountd || BonusSum >= GetRowResultSum(CityID, promo, discount, priceincrement, rows))
            {
                return 0;
            }
            return GetRowResultSum(CityID, promo, discount, priceincrement, rows) - BonusSum;
        }

        public int GetRowResultSumPromoOnly(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows)
        {
            return GetResultProductPrice(CityID, promo, discount, priceincrement, rows, true, false, false) * Quantity;
        }

        public int GetRowResultSumDiscountOnly(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows)
        {
            return GetResultProductPrice(CityID, promo, discount, priceincrement, rows, false, true, false) * Quantity;
        }

        public int GetRowResultSumSaleOnly(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows)
        {
            return GetResultProductPrice(CityID, promo, discount, priceincrement, rows, false, false, true) * Quantity;
        }

        /// <summary>
        /// Saving from the promo code alone. It is 0 when the promo does not win, because the
        /// promo-only mode then prices the row at the main price.
        /// </summary>
        public int GetPromoOnlyDiscount(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows)
        {
            return GetRowFullSum(CityID, priceincrement) - GetRowResultSumPromoOnly(CityID, promo, discount, priceincrement, rows);
        }

        /// <summary>
        /// Saving from the personal discount alone. It is 0 whenever the personal price loses to,
        /// or ties with, the promo or store price.
        /// </summary>
        public int GetPersonalOnlyDiscount(int CityID, Promocode promo, int? discount, int priceincrement, List<CartLine> rows)
        {
            return GetRowFullSum(CityID, priceincrement) - GetRowResultSumDiscountOnly(CityID, promo, discount, priceincrement, rows);
        }
    }
}
