/*
 * A product id, a Ratio value, comment text and image bytes for one product comment.
 */
namespace CALMENO.ClassLibrary
{
    public class MobileProductComment
    {
        public int ProductId { get; set; }
        public int Ratio { get; set; }
        public string Comment { get; set; }
        public byte[] Image { get; set; }
    }
}
