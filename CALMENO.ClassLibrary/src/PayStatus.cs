/*
 * Carries one boolean that says whether payment was made.
 */
namespace CALMENO.ClassLibrary
{
    public class Paystatus
    {
        public bool Payed { get; set; }
    }
}
