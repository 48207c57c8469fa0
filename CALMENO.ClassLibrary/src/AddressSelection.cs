
/*
 * Plain data holder for one address selection: city, street and flat or office, keyed by Id.
 */
namespace CALMENO.ClassLibrary
{
    public class AddressSelection
    {
        public int Id { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string FlatorOffice { get; set; }
    }
}
