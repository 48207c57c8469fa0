/*
 * Returns any enum member's StringValueAttibute text, or null when absent, caching per boxed value
 * in one dictionary shared by all enum types.
 */
using CALMENO.ClassLibrary.Attributes;
using System;
using System.Collections.Concurrent;

namespace CALMENO.ClassLibrary.Extentions
{
    public static class EnumStringExtention
    {
        private static readonly ConcurrentDictionary<Enum, string> Status = new ConcurrentDictionary<Enum, string>();

        public static string GetString(this Enum collection) => Status.GetOrAdd(collection, v =>
        {
            // Boxed enums of different types never compare equal, so PaymentType 1 and
            // DeliveryType 1 stay separate keys.
            var attributes = (StringValueAttibute[])v.GetType().GetField(v.ToString())?.GetCustomAttributes(typeof(StringValueAttibute), false);
            if (attributes == null || attributes.Length == 0)
                return null;
            return attributes[0].Value;
        });
    }
}
