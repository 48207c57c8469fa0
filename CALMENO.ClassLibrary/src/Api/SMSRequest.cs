#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// The phone is held as a number without a plus sign.
    /// </summary>
    public class SMSRequest
    {
        /// <summary>
        /// Телефонный номер в формате 7971ХХХХХХХ
        /// </summary>
        public long Phone { get; set; }
    }
}
