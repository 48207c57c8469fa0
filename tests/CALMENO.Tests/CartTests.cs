/*
 * Checks the pricing rules of CartLine and the stock, display and numbering helpers of Product and
 * Order, all in city 1. Item gives a product a single store row in that city. Price wraps
 * GetResultProductPrice for one line of quantity 1, whose row list defaults to that line alone.
 * The expected figures show that sale price, promocode percentage and personal discount do not
 * stack: the lowest candidate wins, percentages come off MainPrice, and each *only flag returns
 * MainPrice when its own source is not the winner.
 */
using CALMENO.ClassLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CALMENO.Tests
{
    public class CartTests
    {
        const int City = 1;

        static Product Item(string sku, int price, int? salePrice = null, int quantity = 5) => new Product
        {
            SKU = sku,
            MainPrice = price,
            MainSalePrice = salePrice,
            RegionalStores = new List<RegionalStore> { new RegionalStore { StoreId = City, Quantity = quantity } }
        };

        static int Price(Product product, Promocode promo = null, int? discount = null, bool promoonly = false, bool discountonly = false, bool saleonly = false, List<CartLine> rows = null)
        {
            var line = new CartLine { Product = product, Quantity = 1 };
            return line.GetResultProductPrice(City, promo, discount, 0, rows ?? new List<CartLine> { line }, promoonly, discountonly, saleonly);
        }

        static Promocode Promo(int discount, int importDiscount = 0) => new Promocode { Discount = discount, ImportDiscount = importDiscount };

        [Fact]
        public void CartRowsSumToTheBestPriceEachRowEarns()
        {
            var cake = Item("CAKE", 1000, 800);
            var tart = Item("TART", 300);
            var rows = new List<CartLine> { new CartLine { Product = cake, Quantity = 2 }, new CartLine { Product = tart, Quantity = 3 } };

            Assert.Equal(2500, rows.Sum(r => r.GetRowResultSum(City, null, null, 0, rows)));
            // With a 10% promo the cake's 900 loses to its sale price of 800, giving 2 × 800,
            // while the tart has no sale and gives 3 × 270 = 810.
            Assert.Equal(1600 + 810, rows.Sum(r => r.GetRowResultSum(City, Promo(10), null, 0, rows)));
            // A personal discount of 30 outranks the 10% promo instead of stacking with it: 2 ×
            // 700 + 3 × 210.
            Assert.Equal(1400 + 630, rows.Sum(r => r.GetRowResultSum(City, Promo(10), 30, 0, rows)));
            // The full sum ignores the sale price (2 × 1000 + 3 × 300). The store sum keeps the
            // sale price but applies no promo: 1600 + 900.
            Assert.Equal(2900, rows.Sum(r => r.GetRowFullSum(City, 0)));
            Assert.Equal(2500, rows.Sum(r => r.GetRowStoreSum(City, 0, rows)));
        }

        [Fact]
        public void StoreOffersLowerThePrice()
        {
            // The bundle price of 250 needs three units of A or B together in an included city.
            // Two A alone stay at 300, two A plus one B earn 250, and clearing the cities brings
            // back 300.
            var bundle = new NForPrice { Price = 250, Quantity = 3, ProductSKUs = new List<string> { "A", "B" }, IncludedCitiesIds = new List<int> { City } };
            var a = Item("A", 300);
            var b = Item("B", 300);
            a.NForPrice = b.NForPrice = bundle;
            var two = new List<CartLine> { new CartLine { Product = a, Quantity = 2 } };
            var three = new List<CartLine> { two[0], new CartLine { Product = b, Quantity = 1 } };
            Assert.Equal(300, Price(a, rows: two));
            Assert.Equal(250, Price(a, rows: three));
            bundle.IncludedCitiesIds.Clear();
            Assert.Equal(300, Price(a, rows: three));

            var bulk = Item("BULK", 100);
            bulk.PriceofQuantity = 90;
            bulk.QuantityForPOQ = 10;
            // PriceofQuantity 90 applies from QuantityForPOQ 10 units, so 10 units cost 10 × 90 =
            // 900. Five units pay the full 5 × 100.
            Assert.Equal(900, new CartLine { Product = bulk, Quantity = 10 }.GetRowStoreSum(City, 0, null));
            Assert.Equal(500, new CartLine { Product = bulk, Quantity = 5 }.GetRowStoreSum(City, 0, null));
        }

        [Fact]
        public void PromoAndPersonalDiscountsApplyToTheMainPrice()
        {
            var cake = Item("CAKE", 1000, 800);
            // A 15% promo gives 850, which is worse than the sale price of 800. A 25% promo gives
            // 750 and beats it, and a personal 30 beats both at 700.
            Assert.Equal(800, Price(cake, Promo(15)));
            Assert.Equal(750, Price(cake, Promo(25)));
            Assert.Equal(700, Price(cake, Promo(25), 30));

            var import = Item("IMPORT", 1000);
            import.Country = 1;
            // The same promocode gives 40% (ImportDiscount) for Country 1 and only 10% (Discount)
            // for Country 7.
            Assert.Equal(600, Price(import, Promo(10, 40)));
            import.Country = 7;
            Assert.Equal(900, Price(import, Promo(10, 40)));
            var onlyTart = new Promocode { Discount = 50, SelectedProdOnly = true, SelectedProductSKUs = new List<string> { "TART" } };
            Assert.Equal(1000, Price(import, onlyTart));

            cake.PreventAddDiscountd = true;
            // With PreventAddDiscountd set, and again with a MaximumInOrder limit, both the 50%
            // promo and the 50% personal discount are dropped, and only the sale price of 800
            // applies.
            Assert.Equal(800, Price(cake, Promo(50), 50));
            cake.PreventAddDiscountd = false;
            cake.MaximumInOrder = 2;
            Assert.Equal(800, Price(cake, Promo(50), 50));

            var certificate = Item("CERT", 500, 100);
            certificate.IsCertificate = true;
            // A certificate keeps its MainPrice of 500. Its sale price of 100, both discounts and
            // the fourth argument 20 (which other calls pass as 0) all leave the price unchanged.
            // A null row list is accepted here.
            Assert.Equal(500, new CartLine { Product = certificate, Quantity = 1 }.GetResultProductPrice(City, Promo(50), 50, 20, null, false, false, false));
        }

        [Fact]
        public void SingleSourcePricesFallBackToTheMainPrice()
        {
            var cake = Item("CAKE", 1000, 800);
            // A 25% promo (750) beats the sale price, so promoonly returns 750. When personal 30
            // outranks the promo, or when 20% only ties the sale at 800, promoonly falls back to
            // 1000.
            Assert.Equal(750, Price(cake, Promo(25), promoonly: true));
            Assert.Equal(1000, Price(cake, Promo(25), 30, promoonly: true));
            Assert.Equal(1000, Price(cake, Promo(20), promoonly: true));
            // discountonly follows the same rule: personal 30 wins at 700, while personal 10 (900)
            // loses to the sale price and gives 1000.
            Assert.Equal(700, Price(cake, Promo(25), 30, discountonly: true));
            Assert.Equal(1000, Price(cake, null, 10, discountonly: true));
            // On the 800 tie the sale price counts as the winner, so saleonly returns 800. Once a
            // 25% promo beats the sale, saleonly gives 1000.
            Assert.Equal(800, Price(cake, Promo(20), saleonly: true));
            Assert.Equal(1000, Price(cake, Promo(25), saleonly: true));

            var line = new CartLine { Product = cake, Quantity = 2 };
            var rows = new List<CartLine> { line };
            // The promo saving is measured from MainPrice over the whole row: (1000 − 750) × 2 =
            // 500. Personal 10 loses to the promo, so its saving is 0.
            Assert.Equal(500, line.GetPromoOnlyDiscount(City, Promo(25), null, 0, rows));
            Assert.Equal(0, line.GetPersonalOnlyDiscount(City, Promo(25), 10, 0, rows));
        }

        [Fact]
        public void BonusSumByCountry()
        {
            var line = new CartLine { Product = Item("CAKE", 1000), Quantity = 2 };
            var rows = new List<CartLine> { line };
            // The row sum is 2000. Before Country is set, the first rate applies (30% = 600); with
            // Country 1, the second rate applies (10% = 200). A null second rate gives 0, and so
            // does PreventAddDiscountd.
            Assert.Equal(600, line.GetRowBonusSumByCountry(City, null, null, 0, rows, 30, 10));
            line.Product.Country = 1;
            Assert.Equal(200, line.GetRowBonusSumByCountry(City, null, null, 0, rows, 30, 10));
            Assert.Equal(0, line.GetRowBonusSumByCountry(City, null, null, 0, rows, 0, null));
            line.Product.PreventAddDiscountd = true;
            Assert.Equal(0, line.GetRowBonusSumByCountry(City, null, null, 0, rows, 30, 10));
        }

        [Fact]
        public void StockAndDisplayForCity()
        {
            // A group's stock is the smallest stock among its products (4 from 4 and 30). A city
            // where none of its products is stocked gives 0.
            var group = new Product { IsGroup = true, Products = { Item("A", 100, quantity: 4), Item("B", 100, quantity: 30) } };
            Assert.Equal(4, group.GetQuantityForCityID(City));
            Assert.Equal(0, group.GetQuantityForCityID(2));
            Assert.Equal(new[] { "нет", "мало", "достаточно", "много" },
                new[] { 0, 5, 41, 150 }.Select(q => Item("X", 1, quantity: q).GetQuantityStringForCityID(City)));

            var cake = Item("CAKE", 1000, 0);
            Assert.False(cake.IsSale(City));
            Assert.True(Item("SALE", 1000, 800).IsSale(City));
            Assert.True(cake.InStockForCity(City));
            Assert.False(cake.InStockForCity(2));
            cake.ExludedCitys.Add(new CityId { CId = City });
            Assert.False(cake.InStockForCity(City));

            Assert.True(cake.IsNotAvailableForExpress(City));
            // CitiesToExpress holds semicolon-separated city ids. While it is unset, city 1 is
            // unavailable for express; here city 1 is listed and city 2 is not.
            cake.CitiesToExpress = "11;1;";
            Assert.False(cake.IsNotAvailableForExpress(City));
            Assert.True(cake.IsNotAvailableForExpress(2));

            // Portion words follow Russian plural endings: 1 and 21 take the singular, 3 takes the
            // few form, and 5 and 11 take the many form.
            Assert.Equal(new[] { "1 порция", "3 порции", "5 порций", "11 порций", "21 порция" },
                new int?[] { 1, 3, 5, 11, 21 }.Select(p => new Product { Portions = p }.PortionsString));
            Assert.Equal(string.Empty, new Product().PortionsString);

            Assert.True(new Product { DateAdded = DateTime.Today }.ISNew);
            Assert.False(new Product { DateAdded = DateTime.Today.AddDays(-61) }.ISNew);
            Assert.True(new Product { DateAdded = DateTime.Today.AddDays(-61), ForceNew = true }.ISNew);
            Assert.Equal(7, new Product { Country = 7 }.ResultCountry);
            Assert.Equal(100, new Product { Country = 55 }.ResultCountry);

            // The second argument 10 turns 1000 into 1100. FixedPrice stops that change. A
            // regional MainPrice of 1200 then replaces the product price, with FixedPrice still
            // set.
            Assert.Equal(1100, cake.GetMainPriceForCityID(City, 10));
            cake.FixedPrice = true;
            Assert.Equal(1000, cake.GetMainPriceForCityID(City, 10));
            cake.RegionalStores[0].MainPrice = 1200;
            Assert.Equal(1200, cake.GetMainPriceForCityID(City, 10));
        }

        [Fact]
        public void OrderNumberAndDate()
        {
            // OrderNumber pads Id to six digits and places prefix in front of them, after them
            // with PrefixAsSuffix, or nowhere with PrefixInfoOnly. OrderNumberWPrefix ignores
            // PrefixInfoOnly.
            var order = new Order { Id = 42, prefix = "SPB", orderdate = new DateTime(2024, 3, 5, 14, 7, 0) };
            Assert.Equal("SPB000042", order.OrderNumber);
            order.PrefixAsSuffix = true;
            Assert.Equal("000042SPB", order.OrderNumber);
            order.PrefixInfoOnly = true;
            Assert.Equal("000042", order.OrderNumber);
            Assert.Equal("000042SPB", order.OrderNumberWPrefix);
            Assert.Equal("000042", new Order { Id = 42 }.OrderNumberWPrefix);
            Assert.Equal("05.03.2024 14:07", order.GetOrderDate());

            Assert.False(order.OrderHasCertificates);
            order.orderItems.Add(new OrderItemLine { IsBoughtCert = true });
            Assert.True(order.OrderHasCertificates);
        }
    }
}
