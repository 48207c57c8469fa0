/*
 * Declares the enums shared across the library: auth steps, device, entity and push types,
 * payment, delivery, order, provider and pickup options, banner, message, event, availability,
 * sort order and notification kinds. Many members carry both a DescriptionAttribute with a short
 * label, read by Enumerations.GetEnumDescription, and a StringValueAttibute with longer text, read
 * by EnumStringExtention.GetString. CacheDefinitions members carry a CacheLifetimeAttribute read
 * by CacheLifetimeExtension.GetLifeTime. Several enums set explicit, non-contiguous values, so
 * each member's number is fixed by its declaration rather than by its position.
 */
namespace CALMENO.ClassLibrary.Enums
{
    public enum AuthStateType
    {
        Undefined = 0,

        PhoneEnter = 1,

        CodeEnter = 2,

        SMSCodeEnter = 3,
        /// <summary>
        /// Values 4 to 9 are unused; LoginPassEnter is explicitly 10, so casting 4 to AuthStateType
        /// gives an unnamed value.
        /// </summary>
        LoginPassEnter = 10,
    }

    /// <summary>
    /// Numbering starts at 1, so default(DeviceType), which is 0, matches no named member; PNType
    /// below has the same property.
    /// </summary>
    public enum DeviceType : byte
    {
        Ios = 1,
        Android = 2,
        Browser = 3,
    }

    public enum EntityType : byte
    {
        None = 0,
        City = 1,
        CityDelivery = 2,
        DeliveryZone = 3,
        PickUpPoint = 4
    }

    public enum PNType : byte
    {
        Firebase = 1,
        APN = 2,
        TORRELIO = 3
    }
    /// <summary>
    /// Варианты оплаты
    /// </summary>
    public enum PaymentType : byte
    {
        /// <summary>
        /// Только онлайн
        /// </summary>
        [System.ComponentModel.Description("Оплата онлайн")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата банковской картой онлайн (оплату необходимо произвести в течение 30 минут после оформления)")]
        OnlineOnly = 1,
        /// <summary>
        /// Картой или Наличные по ситуации, на выбор клиента
        /// </summary>
        [System.ComponentModel.Description("Оплата при получении")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата банковской картой или наличный расчет при получении заказа")]
        OnRecieve = 2,
        /// <summary>
        /// Только картой
        /// </summary>
        [System.ComponentModel.Description("Картой при получении")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата только банковской картой при получении заказа")]
        CardOnRecieve = 3,
        /// <summary>
        /// Только наличные
        /// </summary>
        [System.ComponentModel.Description("Наличными при получении")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата наличными при получении заказа (оплата банковской картой при получении невозможна)")]
        CashOnRecieve = 4,
        /// <summary>
        /// AllOnRcieve repeats OnRecieve's Description and StringValueAttibute text word for word,
        /// and CacheOnly likewise repeats CashOnRecieve's, so the text returned by
        /// GetEnumDescription or GetString cannot tell these pairs apart; compare the enum values
        /// instead.
        /// </summary>
        [System.ComponentModel.Description("Оплата при получении")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата банковской картой или наличный расчет при получении заказа")]
        AllOnRcieve = 5,
        /// <summary>
        /// Computop - по СБП
        /// </summary>
        [System.ComponentModel.Description("Оплата по СБП")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата по системе быстрых платежей (QR-код СБП)")]
        SBPPayment = 6,
        /// <summary>
        /// Только наличные (другие регионы)
        /// </summary>
        [System.ComponentModel.Description("Наличными при получении")]

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Оплата наличными при получении заказа (оплата банковской картой при получении невозможна)")]
        CacheOnly = 7,
    }

    /// <summary>
    /// GetLifeTime reads the attribute on each member; a member added without one gets a null
    /// lifetime.
    /// </summary>
    public enum CacheDefinitions
    {
        /// <summary>
        /// The hours-minutes-seconds constructor builds new TimeSpan(3, 0, 0), so GetLifeTime on
        /// Image returns three hours.
        /// </summary>
        [CALMENO.ClassLibrary.Attributes.CacheLifetimeAttribute(3, 0, 0)]
        Image,
    }

    /// <summary>
    /// notavailable carries only a Description, so GetString returns null for it while
    /// GetEnumDescription returns its label; the other members carry both attributes.
    /// digitaldelivery is declared as 9999 rather than following on from 3.
    /// </summary>
    public enum DeliveryType
    {
        [System.ComponentModel.Description("Не определено")]
        notavailable = 0,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Вы выбираете удобные дату, время и мы доставляем Ваш заказ. Стоимость доставки и доступные даты зависят от Вашего адреса")]
        [System.ComponentModel.Description("Доставка")]
        delivery = 1,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Вы сами забираете товар с нашего склада или из одного из наших пунктов выдачи заказов или ПВЗ наших партнеров")]
        [System.ComponentModel.Description("Самовывоз")]
        selfservice = 2,

        [System.ComponentModel.Description("Экспресс доставка")]
        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Если заказ нужен быстро - доставка от 2-х часов в пределах города от 300Р. Стоимость зависит от адреса доставки")]
        expressdelivery = 3,

        [System.ComponentModel.Description("Электронная поставка")]
        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("После оплаты товар будет доставлен Вам по электронной почте")]
        digitaldelivery = 9999
    }

    /// <summary>
    /// Values skip 3 and 13. Each member's StringValueAttibute and Description texts match, except
    /// qrCodeRequest, whose Description is longer, so the two lookups return different strings for
    /// that member.
    /// </summary>
    public enum OrderStatus
    {

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Отправлен")]
        [System.ComponentModel.Description("Отправлен")]
        sended = 0,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Принят")]
        [System.ComponentModel.Description("Принят")]
        accepted = 1,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("В обработке")]
        [System.ComponentModel.Description("В обработке")]
        inwork = 2,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Доставляется")]
        [System.ComponentModel.Description("Доставляется")]
        delivery = 4,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Запрошена отмена")]
        [System.ComponentModel.Description("Запрошена отмена")]
        cancelsend = 5,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Отмена")]
        [System.ComponentModel.Description("Отмена")]
        cancelpending = 6,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Отменен")]
        [System.ComponentModel.Description("Отменен")]
        cancelled = 7,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Выполнен")]
        [System.ComponentModel.Description("Выполнен")]
        completed = 8,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Сертификат выпускается")]
        [System.ComponentModel.Description("Сертификат выпускается")]
        issuedsending = 9,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Формирование оплаты")]
        [System.ComponentModel.Description("Формирование оплаты")]
        issuepaymentlink = 10,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Частичный возврат")]
        [System.ComponentModel.Description("Частичный возврат")]
        partialrefund = 11,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Формирование QR-кода")]
        [System.ComponentModel.Description("Ожидание формирование QR-кода")]
        qrCodeRequest = 12,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Готов к получению")]
        [System.ComponentModel.Description("Готов к получению")]
        pickupReady = 14
    }

    /// <summary>
    /// Platron is 1 and SBP is 10, the same numbers PaymentStatus uses for PayedByPlatron and
    /// PayedBySPB.
    /// </summary>
    public enum PaymentProvider
    {
        Platron = 1,
        SBP = 10
    }

    /// <summary>
    /// CanPayed is 0 and therefore the value of an unset PaymentStatus field; CanNotBePayed sits
    /// apart at 100.
    /// </summary>
    public enum PaymentStatus
    {
        CanPayed = 0,
        PayedByPlatron = 1,
        PayedBySPB = 10,
        CanNotBePayed = 100
    }

    /// <summary>
    /// Undefined is -1 and carries no attributes, so GetString returns null and GetEnumDescription
    /// returns the name "Undefined"; default(PickUpCompany) is 0, which is ZenriZo, not Undefined.
    /// </summary>
    public enum PickUpCompany
    {
        Undefined = -1,

        /// <summary>
        /// The display text for value 0 differs from the member name, so anything shown to users
        /// should go through GetString or GetEnumDescription rather than ToString.
        /// </summary>
        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Sweet-Corner")]
        [System.ComponentModel.Description("Sweet-Corner")]
        ZenriZo = 0,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("ОЗОН")]
        [System.ComponentModel.Description("ОЗОН")]
        Ozon = 1,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("СДЕК")]
        [System.ComponentModel.Description("СДЕК")]
        SDEK = 2,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Wildberries")]
        [System.ComponentModel.Description("Wildberries")]
        Wildberries = 3,

        [CALMENO.ClassLibrary.Attributes.StringValueAttibute("Пекарня Мишка")]
        [System.ComponentModel.Description("Пекарня Мишка")]
        MishkaBakery = 4
    }

    /// <summary>
    /// Byte-backed and starting at 0, so an unset BannerLinkType field reads as Url.
    /// </summary>
    public enum BannerLinkType : byte
    {
        Url = 0,
        Category = 1,
        Product = 2,
        HtmlModal = 3
    }

    /// <summary>
    /// Undefined is 0 and so the default; 8 and 9 are unused before Authorization at 10.
    /// </summary>
    public enum MessageType
    {
        Undefined = 0,
        Info = 1,
        ShowProfile = 2,
        ShowCategory = 3,
        ShowProduct = 4,
        ShowCart = 5,
        ShowOrder = 6,
        ShowHtml = 7,
        Authorization = 10
    }

    public enum EventType : byte
    {
        NoZone = 0,
        NoRules = 1,
        NoCosts = 2,
        NoDates = 3
    }

    public enum DeliveryAvailability
    {
        Available = 0,
        DeliveryUnavailable = 1,
        ZoneUnavailable = 2,
        /// <summary>
        /// DateUnavailable and TimeUnavailable have no explicit value and continue from
        /// ZoneUnavailable, giving 3 and 4; Available is 0, so an unset
        /// CreateOrderResponse.Availability reads as Available.
        /// </summary>
        DateUnavailable,
        TimeUnavailable
    }

    /// <summary>
    /// Each member pairs a short Description label with a longer StringValueAttibute explanation;
    /// the attributes are reached through the Attributes namespace relative to
    /// CALMENO.ClassLibrary.
    /// </summary>
    public enum CatalogOrder
    {
        [Attributes.StringValueAttibute("Сначала не дорогие товары (например меньшей порционности и веса), затем более дорогие")]
        [System.ComponentModel.Description("Цена по возрастанию")]
        PriceAsc = 0,

        [Attributes.StringValueAttibute("Сначала более дорогие товары (например, большей порционности, веса), затем менее дорогие")]
        [System.ComponentModel.Description("Цена по убыванию")]
        PriceDesc = 1,

        [Attributes.StringValueAttibute("Сначала самые высоко оцененные товары, но не забывайте, что у всех свой вкус")]
        [System.ComponentModel.Description("По рейтингу")]
        RatioDesc = 2,

        [Attributes.StringValueAttibute("Сначала товары, которые пользуются наибольшей популярностью у наших покупателей")]
        [System.ComponentModel.Description("По популярности")]
        PopularityDesc = 3,

        [Attributes.StringValueAttibute("Сначала новинки нашего ассортимента, затем товары, которые уже давно продаются у нас")]
        [System.ComponentModel.Description("По новизне")]
        DateAddedDesc = 4
    }

    /// <summary>
    /// Repeats MessageType's names and numbers 1 to 7 without Undefined and Authorization, so
    /// casting a value from 1 to 7 between the two lands on the member with the same name.
    /// </summary>
    public enum NotificationType
    {
        Info = 1,
        ShowProfile = 2,
        ShowCategory = 3,
        ShowProduct = 4,
        ShowCart = 5,
        ShowOrder = 6,
        ShowHtml = 7
    }
}
