/*
 * Records an authorization state of a given type with untyped attached data, and stamps it with
 * the machine's local time when it is created.
 */
using CALMENO.ClassLibrary.Enums;
using System;

namespace CALMENO.ClassLibrary
{
    public class AuthorizationState
    {
        public AuthStateType Type { get; set; }
        public object Data { get; set; }
        public DateTime ChangeTime { get; set; }
        public AuthorizationState()
        {
            ChangeTime = DateTime.Now;
        }
    }
}
