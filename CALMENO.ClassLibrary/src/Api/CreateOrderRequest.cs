using Newtonsoft.Json;
using System.Collections.Generic;

#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// Модель запроса добавления заказа
    /// </summary>
    public class CreateOrderRequest
    {
        /// <summary>
        /// Информация
        /// </summary>
        public DeliveryRequest? Delivery { get; set; }

        /// <summary>
        /// Товары в корзине
        /// </summary>
        public List<CartLine> CartLines { get; set; }

        /// <summary>
        /// Адрес . Не нужно заполнять, если delivery null или DeliveryMethod.Link = false
        /// </summary>
        public UserAddress? Address { get; set; }

        /// <summary>
        /// Промокод
        /// </summary>
        public Promocode? Promocode { get; set; }

        /// <summary>
        /// Сертификат
        /// </summary>
        public Certificate? Certificate { get; set; }

        /// <summary>
        /// Продажа электронного сертификата
        /// </summary>
        public bool Digital { get; set; }
    }
}
