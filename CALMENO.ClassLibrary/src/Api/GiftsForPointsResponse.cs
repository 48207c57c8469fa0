/*
 * Pairs a list of Product entries with the integer MinimailCartSum.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class GiftsForPointsResponse
    {
        public List<Product> GiftForPointsProducts { get; set; }

        public int MinimailCartSum { get; set; }
    }
}
