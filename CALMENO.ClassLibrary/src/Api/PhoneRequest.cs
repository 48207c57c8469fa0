#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// The phone is held as a number, so any leading plus sign is lost.
    /// </summary>
    public class PhoneRequest
    {
        /// <summary>
        /// Телефонный номер в формате 7971ХХХХХХХ
        /// </summary>
        public long Phone { get; set; }
    }
}
