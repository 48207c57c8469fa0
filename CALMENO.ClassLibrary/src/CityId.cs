/*
 * Wraps a single integer CId with no other state or behaviour.
 */
namespace CALMENO.ClassLibrary
{
    public class CityId
    {
        public int CId { get; set; }
    }
}
