/*
 * ErrorMessageAction carries a message, action text, an ActionType and an optional custom URL.
 * ErrorMessageActionRequest names an entity by EntityType and id, plus an EventType. Both types
 * hold data only.
 */
using System;
using CALMENO.ClassLibrary.Enums;

namespace CALMENO.ClassLibrary
{
    public class ErrorMessageAction
    {
        public string Name { get; set; }
        public string Message { get; set; }
        public string ActionText { get; set; }
        public ActionType ActionType { get; set; }
        public string CustomActionUrl { get; set; }
    }

    public class ErrorMessageActionRequest
    {
        public EntityType Type { get; set; }
        public int Entityid { get; set; }
        public EventType EventType { get; set; }
    }
}
