namespace CALMENO.ClassLibrary.Enums
{
    /// <summary>
    /// Stored as a byte, so numeric values must stay between 0 and 255.
    /// </summary>
    public enum ActionType : byte
    {
        CustomAction = 0,                               //обычное приложение. пользователь может назначить его на любую кнопку
        Cart = 1,                                       //возвращаемое значение действия при выполнении является корзиной (прямой прогон через сервис)
        DeliverySelections = 2,                         //справочник для выбора города / зоны 
        AddressSelections = 3,                          //справочник для выбора адреса
        DateTimeSelections = 4,                         //справочник для выбора даты и времени доставки
        SetToSelfDelivery = 5,                          //указать вариант доставки - самовывоз
        SetToDelivery = 6,                              //указать вариант доставки - доставка
        /// <summary>
        /// Sets the delivery option to express delivery, matching DeliveryType.expressdelivery.
        /// </summary>
        SetToExpress = 7,

    }
}
