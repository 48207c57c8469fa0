/*
 * Carries an optional address string and an optional city id.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class AddressRequest
    {
        public string? Address { get; set; }

        public int? CityId { get; set; }
    }
}
