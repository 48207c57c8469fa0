/*
 * Russian weekday names and day-count words, plus a weekday numbering that starts on Monday.
 */
using System;
using System.Collections.Generic;

namespace CALMENO.ClassLibrary.Static
{
	public static class CalendarStatic
	{
		public const string EveryDay = "Ежедневно";

        /// <summary>
        /// Shifts .NET's Sunday-first DayOfWeek to Monday=1 … Sunday=7, which matches the DayNames
        /// keys: Sunday (0) gives (0+6)%7+1 = 7, and Monday (1) gives 1.
        /// </summary>
        public static int EuDayOfWeek(DateTime date)
        {
            return ((int)date.DayOfWeek + 6) % 7 + 1;
        }

        /// <summary>
        /// 1 takes the singular, 2–4 the "few" form, and every other value, including 0 and 11, the
        /// "many" form.
        /// </summary>
        public static string OnOrderDaysString(int days) 
        {
            if (days == 1)
                return "ДЕНЬ";

            if (days > 1 && days < 5)
                return "ДНЯ";

            return "ДНЕЙ";
        }

		public static Dictionary<int, string> DayNames = new Dictionary<int, string>() {
			{ 0, "-" },
			{ 1, "Понедельник" },
			{ 2, "Вторник" },
			{ 3, "Среда" },
			{ 4, "Четверг" },
			{ 5, "Пятница" },
			{ 6, "Суббота" },
			{ 7, "Воскресенье" }
		};

        public static Dictionary<int, string> DayShortNames = new Dictionary<int, string>() {
			{ 0, "-" },
			{ 1, "ПН" },
			{ 2, "ВТ" },
			{ 3, "СР" },
			{ 4, "ЧТ" },
			{ 5, "ПТ" },
			{ 6, "СБ" },
			{ 7, "ВС" }
		};
    }
}
