/*
 * Wraps a single nullable email string.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class EmailRequest
    {
        public string? Email { get; set; }
    }
}
