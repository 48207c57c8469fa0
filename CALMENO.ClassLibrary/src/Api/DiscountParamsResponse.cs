/*
 * Holds two optional bonus strings and a list of country ids; the empty constructor leaves all
 * three unset.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CALMENO.ClassLibrary.Api
{
    public class DiscountParamsResponse
    {
        public DiscountParamsResponse()
        {
        }

        public string? BonusLocal { get; set; }

        public string? BonusImport { get; set; }

        public List<int> LocalCountrys { get; set; }

    }
}
