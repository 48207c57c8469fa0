/*
 * Holds an optional title, message text and CopyData string.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class MessageResponse
    {
        public string? Title { get; set; }

        public string? Message { get; set; }

        public string? CopyData { get; set; }
    }
}
