/*
 * Maps a discount value to an image file name; only 52, 51, 50, 45 and 35 have their own image.
 */
namespace CALMENO.ClassLibrary.Static
{
    public static class UserStaticDefinitions
    {
        public static string GetDiscountImage(int discount)
        {
            switch (discount)
            {
                case 52:
                    return "vip_320.png";
                case 51:
                    return "platinum_320.png";
                case 50:
                    return "gold_320.png";
                case 45:
                    return "silver_320.png";
                case 35:
                    return "bronze_320.png";
                // Any other value, such as 40, 0 or a negative number, gets this one.
                default:
                    return "client_320.png";
            }
        }
    }
}
