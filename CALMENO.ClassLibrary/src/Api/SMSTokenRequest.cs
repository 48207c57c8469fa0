#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// SMSPass is the code that was sent by SMS to Phone.
    /// </summary>
    public class SMSTokenRequest
    {
        /// <summary>
        /// Телефонный номер в формате 7971ХХХХХХХ
        /// </summary>
        public long Phone { get; set; }

        public string? SMSPass { get; set; }
    }
}
