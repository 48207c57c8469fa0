/*
 * Plain property bag of company name, address, Inn, Ogrn, phone and public offer link.
 */
namespace CALMENO.ClassLibrary
{
    public class CompanyInfo
    {
        public string Name { get; set; }
        public string FactAddress { get; set; }
        public string Inn { get; set; }
        public string Ogrn { get; set; }
        public string Phone { get; set; }
        public string PublicOfferLink { get; set; }
    }
}
