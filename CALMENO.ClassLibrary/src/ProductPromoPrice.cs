/*
 * Ties a promo and a product to a promo price and a quantity limit.
 */
namespace CALMENO.ClassLibrary
{
    public class ProductPromoPrice
    {
        public int PromoId { get; set; }
        public int ProductId { get; set; }
        public int PromoPrice { get; set; }
	    public int QuantityLimit { get; set; }
    }
}
