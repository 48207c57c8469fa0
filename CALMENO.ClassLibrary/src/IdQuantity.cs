/*
 * Pairs an integer id with a quantity.
 */
namespace CALMENO.ClassLibrary
{
    public class IdQuantity
    {
        public int Id { get; set; }
        public int Quantity { get; set; }
    }
}
