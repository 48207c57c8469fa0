/*
 * Holds a push notification's id, type and target entity, filled either from a single id or from a
 * dictionary of payload strings.
 */
using System;
using System.Collections.Generic;
using CALMENO.ClassLibrary.Enums;

namespace CALMENO.ClassLibrary
{
    public class PushData
    {
        public NotificationType Type { get; set; }
        public string EntityId { get; set; }
        public string PushId { get; set; }

        public PushData(string PushId)
        {
            this.PushId = PushId;
        }

        public PushData(Dictionary<string, string> keyValuePairs)
        {
            AddData(keyValuePairs);
        }

        public void AddUpdateData(Dictionary<string, string> keyValuePairs)
        {
            AddData(keyValuePairs);
        }

        /// <summary>
        /// Only keys that are present are copied, so a later AddUpdateData keeps earlier values.
        /// Type and entity are set together, and only when both keys exist; a non-numeric
        /// NotificationType makes Int32.Parse throw.
        /// </summary>
        private void AddData(Dictionary<string, string> keyValuePairs)
        {
            if (keyValuePairs.ContainsKey("PushGuid"))
                PushId = keyValuePairs["PushGuid"];
            if (keyValuePairs.ContainsKey("NotificationType") && keyValuePairs.ContainsKey("EntityId"))
            {
                Type = (NotificationType)Int32.Parse(keyValuePairs["NotificationType"]);
                EntityId = keyValuePairs["EntityId"];
            }
        }
    }
}
