/*
 * Latitude and longitude pair; either value may be null.
 */
namespace CALMENO.ClassLibrary
{
    public class Coordinate
    {
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
    }
}
