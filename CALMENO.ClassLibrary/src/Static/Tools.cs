/*
 * Small string helpers for phone parsing, lenient integer parsing, and UTF-8 base64 encoding and
 * decoding.
 */
using System;
using System.Text;

namespace CALMENO.ClassLibrary.Static
{
    public static class Tools
    {
        public static Int64 GetPhoneNumberFromString(string value)
        {
            // Drops the first character, such as the "+" of "+7" and ten digits, then parses the
            // rest; failure gives 0, and an empty string makes Substring throw.
            long.TryParse(value.Substring(1, value.Length - 1), out long phone);
            return phone;
        }
        public static int Str2Int(string str)
        {
            int result = 0;
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Null, blank or unparseable input all leave the result at 0.
                int.TryParse(str, out result);
            }
            return result;
        }

        public static string EncodeTo64(string toEncode)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(toEncode));
        }

        public static string DecodeFrom64(string encodedData)
        {
            // Throws FormatException when the input is not valid base64.
            byte[] data = Convert.FromBase64String(encodedData);
            return Encoding.UTF8.GetString(data);
        }
    }
}
