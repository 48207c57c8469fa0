/*
 * Holds an order id, optional payment link, QR and SBP payload strings, a DeliveryAvailability
 * status, a message, and a ForcePayment flag that starts false.
 */
using CALMENO.ClassLibrary.Enums;

#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class CreateOrderResponse
    {
        public int Id { get; set; }

        public string? PayLink { get; set; }

        public string? QRId { get; set; }

        public string? SBPPayload { get; set; }

        public DeliveryAvailability Availability { get; set; }

        public string Message { get; set; }

        public bool ForcePayment { get; set; } = false;
    }
}
