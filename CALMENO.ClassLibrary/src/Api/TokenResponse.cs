/*
 * Wraps one nullable string named Token.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class TokenResponse
    {
        public string? Token { get; set; }
    }
}
