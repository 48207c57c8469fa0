/*
 * Pairs a city id with an optional promocode string.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class PromocodeRequest
    {
        public int CityId { get; set; }

        public string? Promocode { get; set; }
    }
}
