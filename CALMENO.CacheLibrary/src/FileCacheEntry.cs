/*
 * Records one cached download by URL key, store time and lifetime; the file name comes from the Id
 * and is not serialized.
 */
using System;
using Newtonsoft.Json;

namespace CALMENO.CacheLibrary
{
    public class FileCacheEntry
    {
        public Guid Id { get; set; }
        public string Key { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan LifeTime { get; set; }


        [JsonIgnore]  
        public string FileName
        {
            get
            {
                return $"{Id.ToString().Replace("-","")}.ca";
            }
        }
    }
}
