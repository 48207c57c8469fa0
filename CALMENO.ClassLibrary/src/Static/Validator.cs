/*
 * Holds two case-insensitive regexes built once by the static initializers and exposes match
 * checks for email and phone strings; passing null makes Regex.IsMatch throw
 * ArgumentNullException.
 */
using System.Text.RegularExpressions;

namespace CALMENO.ClassLibrary.Static
{
    public static class Validator
    {
        private static readonly Regex ValidEmailRegex = CreateValidEmailRegex();
        private static readonly Regex ValidPhoneRegex = CreatePhoneRegex();


        private static Regex CreateValidEmailRegex()
        {
            // The local part is a quoted string or allowed characters with no leading, doubled or
            // trailing dot; the domain must start and end alphanumeric and finish with a dot plus
            // at least two letters.
            const string pattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|"
                                 + @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)"
                                 + @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";
            return new Regex(pattern, RegexOptions.IgnoreCase);
        }
        private static Regex CreatePhoneRegex()
        {
            // Accepts "+7" and exactly ten digits; such a string passed to
            // Tools.GetPhoneNumberFromString yields an 11-digit number starting with 7.
            const string pattern = @"^\+7[0-9]{10}$";
            return new Regex(pattern, RegexOptions.IgnoreCase);
        }
        public static bool EmailIsValid(string emailAddress)
        {
            return ValidEmailRegex.IsMatch(emailAddress);
        }
        public static bool PhoneIsValid(string phone)
        {
            return ValidPhoneRegex.IsMatch(phone);
        }
    }
}
