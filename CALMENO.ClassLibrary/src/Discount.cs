/*
 * Pairs a discount percent with a status name and an integer Sum.
 */
namespace CALMENO.ClassLibrary
{
    public class Discount
    {
        public int DiscountPercent { get; set; }
        public string StatusName { get; set; }
        public int Sum { get; set; }
    }
}
