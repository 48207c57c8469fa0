/*
 * Reads an enum member's DescriptionAttribute by reflection on every call, falling back to the
 * member's ToString name when it has none.
 */
using System;
using System.ComponentModel;

namespace CALMENO.ClassLibrary.Enums
{
    public static class Enumerations
    {
        public static string GetEnumDescription(Enum value)
        {
            try
            {
                var attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                    return attributes[0].Description;
                else
                    return value.ToString();
            }
            catch
            {
                // Reached for a null value or a number with no named member, e.g. (PaymentType)0:
                // ToString gives "0", GetField returns null, and the chained call throws.
                return string.Empty;
            }

        }
    }
}
