using Newtonsoft.Json;
using System;

#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// All fields are value types, so fields missing from JSON arrive as 0 or DateTime.MinValue,
    /// not null.
    /// </summary>
    public class DeliveryRequest
    {
        /// <summary>
        /// Обязательный параметр - id города. Шаг №1
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        /// Обязательный параметр - id доставки. Необходимо заполнить постоянной 1. Шаг №1
        /// </summary>
        public int DeliveryId { get; set; }

        /// <summary>
        /// Обязательный параметр - id координат зоны доставки. Необходимо искать по списку зон после полного выбора города и там выбирать ее свойство ЗонаИдКоординат. Передача значения 0 недопустима.
        /// </summary>
        public int ZoneId { get; set; }

        /// <summary>
        /// Обязательный параметр - дата доставки. Выбирается на момент после заполнения проверки по зонам доставки
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Обязательный параметр - интервал доставки. Выбирается в свзи с идентификаторм ZONEId из списка идентификаторов и ключей
        /// </summary>
        public int IntervalId { get; set; }
    }
}
