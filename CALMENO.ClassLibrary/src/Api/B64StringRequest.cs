#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// Callers decode this with Tools.DecodeFrom64, which throws on invalid input.
    /// </summary>
    public class B64StringRequest
    {
        /// <summary>
        /// Строка в кодировке base64
        /// </summary>
        public string B64String { get; set; }
    }
}
