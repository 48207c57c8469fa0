/*
 * One store's stock and optional price overrides; Product finds it by StoreId and ignores null or
 * non-positive main and sale prices.
 */
namespace CALMENO.ClassLibrary
{
    public class RegionalStore
    {
        public int StoreId
        {
            get;set;
        }

        public int Quantity
        {
            get;set;
        }

        public int? MainPrice
		{
			get;set;
		}

		public int? SalePrice
        {
			get;set;
        }

        public int? PriceOfQuantity
        {
            get; set;
        }
    }
}
