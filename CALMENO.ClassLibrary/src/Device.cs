/*
 * Holds a device's type, its token string and a PNType value.
 */
namespace CALMENO.ClassLibrary
{
    public class Device
    {
        public Enums.DeviceType DeviceType { get; set; }
        public string DeviceToken { get; set; }
        public Enums.PNType PNType { get; set; }
    }
}
