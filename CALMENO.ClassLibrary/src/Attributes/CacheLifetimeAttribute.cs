using System;

namespace CALMENO.ClassLibrary.Attributes
{
    /// <summary>
    /// Read only from enum fields through GetLifeTime.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class CacheLifetimeAttribute : Attribute
    {
        public TimeSpan Lifetime { get; }

        /// <summary>
        /// Устанавливает время обновления информации
        /// </summary>
        /// <param name="hours">Часы обновления</param>
        /// <param name="minutes">Минуты обновления</param>
        /// <param name="seconds">Секунды обновления</param>
        public CacheLifetimeAttribute(int hours, int minutes, int seconds)
        {
            // The TimeSpan constructor throws ArgumentOutOfRangeException when the total exceeds
            // the TimeSpan range.
            Lifetime = new TimeSpan(hours, minutes, seconds);
        }

        /// <summary>
        /// Устанавливает время обновления информации
        /// </summary>
        /// <param name="days">Дней обновления</param>
        public CacheLifetimeAttribute(int days)
        {
            // One argument means whole days, for example 2 gives 48 hours.
            Lifetime = new TimeSpan(days, 0, 0, 0);
        }
    }
}
