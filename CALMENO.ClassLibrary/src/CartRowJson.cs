/*
 * One serialized cart row: a product SKU and its quantity.
 */
namespace CALMENO.ClassLibrary
{
    public class CartRowJson
    {
        public string SKU { get; set; }
        public int Quantity { get; set; }
    }
}
