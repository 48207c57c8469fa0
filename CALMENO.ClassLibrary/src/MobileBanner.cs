/*
 * Banner text and image strings, plus the ids of the cities that include it.
 */
using System.Collections.Generic;

namespace CALMENO.ClassLibrary
{
    public class MobileBanner
    {
        public string text { get; set; }
        public string image { get; set; }
        public List<int> IncludedCitysIds { get; set; }
    }
}
