/*
 * Wraps one nullable string named RequestString.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class StringRequest
    {
        public string? RequestString { get; set; }
    }
}
