/*
 * Gift keeps its SKUs as a JSON string exposed through SKUs, and derives its validity from
 * ValidTill. GiftSelection ties a Gift to a Product and a bonus price.
 */
using System;
using System.Collections.Generic;
using CALMENO.ClassLibrary.Enums;
using Newtonsoft.Json;

namespace CALMENO.ClassLibrary
{
    public class Gift
    {
        public int Id { get; set; }
        public int? Sum { get; set; }
        public string SKUsJSON { get; set; }
        public DateTime ValidTill { get; set; }
        [JsonIgnore]
        public List<string> SKUs
        {
            // Every get deserializes SKUsJSON again, so changes made to the returned list never
            // reach SKUsJSON. Assign a whole list to store it.
            get { return JsonConvert.DeserializeObject<List<string>>(SKUsJSON); }
            set { SKUsJSON = JsonConvert.SerializeObject(value); }
        }
        [JsonIgnore]
        public bool IsValid => ValidTill > DateTime.Now || IsInfinite;
        [JsonIgnore]
        public bool IsInfinite => ValidTill < DateTime.Now.AddYears(-100);
    }

    public class GiftSelection
    {
        public Gift Gift;
        public Product Product;
        public int BonusPrice;
    }
}
