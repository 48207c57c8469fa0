/*
 * Lookup tables from integer codes to Russian labels for country, occasion, taste and defrost
 * method, plus a list of local country codes. Each property builds a new collection on every read.
 * A caller's changes are therefore not kept, and every lookup allocates. Each dictionary also has
 * a key 100, which Product.ResultCountry uses for country codes not listed.
 */
using System.Collections.Generic;

namespace CALMENO.ClassLibrary.Static
{
	public static class ProductStaticDefinitions
	{
		public static Dictionary<int, string> Country
		{
			get
			{
				return new Dictionary<int, string>() {
					{ 0, "Россия"},
					{ 1, "США"},
					{ 2, "Бельгия"},
					{ 3, "Италия"},
					{ 4, "Испания"},
					{ 5, "Германия"},
					{ 6, "Франция"},
					{ 7, "Беларусь"},
					{ 8, "Мексика"},
					{ 9, "Польша"},
					{ 10, "Литва"},
                    { 11, "Нидерланды"},
					{ 100, "Другое"}
				};
			}
		}

		public static Dictionary<int, string> Occasion
		{
			get
			{
				return new Dictionary<int, string>(){
					{ 0, "День рождения" },
					{ 1, "Для вечеринки" },
					{ 2, "Подарить родителям" },
					{ 3, "Удивить гостей" },
					{ 100, "" }
				};
			}
		}

		public static Dictionary<int, string> Taste
		{
			get
			{
				return new Dictionary<int, string>(){
					{ 0, "Карамель-орехи" },
					{ 1, "Сливочный" },
					{ 2, "Фрукты-орехи" },
					{ 3, "Цитрусовый" },
					{ 4, "Чизкейк" },
					{ 5, "Шоколадный" },
					{ 6, "Клубника Strawberry" },
					{ 7, "Кокос Coco" },
					{ 8, "Личи малина персик Luchee Bikini" },
					{ 9, "Мята шоколад mint-chokolate" },
					{ 10, "Шоколад с орехами Prailine" },
					{ 100, "Другое" }
				};
			}
		}

		public static Dictionary<int, string> Defrost
		{
			get
			{
				return new Dictionary<int, string>(){
					{ 0, "При комнатной температуре" },
					{ 1, "В холодильнике (+2 - +4)" },
					{ 2, "В микроволновой печи" },
					{ 100, "Любым способом" }
				};
			}
		}

		/// <summary>
		/// Codes 0 and 7 of the Country table, returned as a new list on each read.
		/// </summary>
		public static List<int> LocalCountrys
		{
			get
			{ 
				return new List<int>() {0, 7};
			}
		}
	}
}
