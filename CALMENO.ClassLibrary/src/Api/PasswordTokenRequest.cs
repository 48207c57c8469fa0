#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// Login holds a phone number written as digits.
    /// </summary>
    public class PasswordTokenRequest
    {
        /// <summary>
        /// Телефонный номер в формате 7971ХХХХХХХ
        /// </summary>
        public string? Login { get; set; }

        public string? Password { get; set; }
    }
}
