/*
 * Holds a user record with snake_case property names: id, email, registration, last-logon and
 * birthday DateTimes, phone as a long, and integer city and last-address values; only display_name
 * is nullable.
 */
using System;

#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class UserBase
    {
        public int ID { get; set; }

        public string user_email { get; set; }

        public DateTime user_registered { get; set; }

        public DateTime user_lastlogon { get; set; }

        public string? display_name { get; set; }

        public DateTime user_birthday { get; set; }

        public long user_phone { get; set; }

        public int user_city { get; set; }

        public int user_last_addresses { get; set; }
    }
}
