/*
 * Carries UserBase's editable fields under the same snake_case names: optional email and display
 * name, a birthday DateTime and a phone long.
 */
using Newtonsoft.Json;
using System;

#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class UserUpdateRequest
    {
        public string? user_email { get; set; }

        public string? display_name { get; set; }

        public DateTime user_birthday { get; set; }

        public long user_phone { get; set; }
    }
}
