/*
 * Data shapes for banners: one banner with image, link, header, text and link type, and a response
 * that carries a list of mobile banners plus a base URL.
 */
using CALMENO.ClassLibrary.Enums;
using System.Collections.Generic;

namespace CALMENO.ClassLibrary
{
    public class Banner
    {
        public int Id { get; set; }
        public string imageRediz { get; set; }
        public string uri { get; set; }
        public string header { get; set; }
        public object text { get; set; }
        public BannerLinkType LinkType { get; set; }
    }

    public class BannersResponse
    {
        public List<MobileBanner> MobileBanners { get; set; }
        public string BannerBaseUrl { get; set; }
    }
}
