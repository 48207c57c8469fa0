/*
 * Carries an order id, two integer quality scores and free feedback text.
 */
namespace CALMENO.ClassLibrary
{
    public class Feedback
    {
        public int OrderId { get; set; }
        public int DeliveryQuality { get; set; }
        public int ProductQuality { get; set; }
        public string FeedbackText { get; set; }
    }

    
}
