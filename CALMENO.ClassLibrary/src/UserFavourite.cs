/*
 * Pairs an ID with a SKU string.
 */
namespace CALMENO.ClassLibrary
{
    public class UserFavourite
    {
        public int ID
        {
            get;set;
        }

        public string SKU
        {
            get;set;
        }
    }
}
