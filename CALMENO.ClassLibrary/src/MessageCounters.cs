/*
 * Reports total and unread message counts as two integers.
 */
namespace CALMENO.ClassLibrary
{
    public class MessageCounters
    {
        public int TotalMessages { get; set; }
        public int UnreadMessages { get; set; }
    }
}
