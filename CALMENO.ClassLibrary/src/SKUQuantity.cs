/*
 * A SKU paired with a whole-number quantity.
 */
namespace CALMENO.ClassLibrary
{
	public class SKUQuantity
	{
		public string SKU
		{
			get;set;
		}

		public int Quantity
		{
			get;
			set;
		}
	}
}
