#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// Null means there is no encoded payload to return.
    /// </summary>
    public class B64StringResponse
    {
        /// <summary>
        /// Строка в кодировке base64
        /// </summary>
        public string? B64String { get; set; }
    }
}
