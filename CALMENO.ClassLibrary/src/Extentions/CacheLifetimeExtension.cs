/*
 * Reads the CacheLifetimeAttribute on a CacheDefinitions member and memoizes the result, null
 * included, in a static concurrent dictionary, so reflection runs about once per member;
 * concurrent first calls may each compute it, yielding equal values.
 */
using CALMENO.ClassLibrary.Attributes;
using CALMENO.ClassLibrary.Enums;
using System;
using System.Collections.Concurrent;

namespace CALMENO.ClassLibrary.Extentions
{
    public static class CacheLifetimeExtension
    {
        private static readonly ConcurrentDictionary<Enum, TimeSpan?> LifeTimeCache = new ConcurrentDictionary<Enum, TimeSpan?>();

        public static TimeSpan? GetLifeTime(this CacheDefinitions collection) => LifeTimeCache.GetOrAdd(collection, v =>
        {
            // The null-conditional makes an unnamed value such as (CacheDefinitions)7 yield null
            // instead of throwing.
            var attributes = (CacheLifetimeAttribute[])v.GetType().GetField(v.ToString())?.GetCustomAttributes(typeof(CacheLifetimeAttribute), false);
            if (attributes == null || attributes.Length == 0)
                return null;
            return attributes[0].Lifetime;
        });
    }
}
