#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    /// <summary>
    /// Информация о условий доставки
    /// </summary>
    public class DeliveryConditionsResponse
    {
        /// <summary>
        /// Условия доставки
        /// </summary>
        public string? Conditions { get; set; }
    }
}
