/*
 * Extends UserAddress with the housefias and streetfias strings and an optional quality value.
 */
namespace CALMENO.ClassLibrary
{
    public class HintAddress : UserAddress
    {
        public string housefias { get; set; }
        public string streetfias { get; set; }
        public int? quality { get; set; }
    }
}
