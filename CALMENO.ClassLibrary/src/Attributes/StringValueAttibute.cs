/*
 * Field-only attribute holding one string, read through Value; EnumStringExtention.GetString uses
 * it to attach display text to enum members.
 */
using System;

namespace CALMENO.ClassLibrary.Attributes
{
    [AttributeUsageAttribute(AttributeTargets.Field)]
    public sealed class StringValueAttibute : Attribute
    {
        private readonly string _value;

        public StringValueAttibute(string value)
        {
            _value = value;
        }

        public string Value => _value;
    }
}
