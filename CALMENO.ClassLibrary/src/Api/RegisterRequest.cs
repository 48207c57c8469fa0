/*
 * Carries nullable login, password, email and display-name strings plus a phone stored as a long,
 * zero when unset.
 */
#nullable enable
using Newtonsoft.Json;

namespace CALMENO.ClassLibrary.Api
{
    public class RegisterRequest
    {
        public string? Login { get; set; }

        public string? Password { get; set; }

        public string? Email { get; set; }

        public long Phone { get; set; }

        public string? DisplayName { get; set; }
    }
}
