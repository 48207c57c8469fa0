/*
 * Server settings: main and content host names, paths for banners and for category, product,
 * thumbnail and review images, and a version string.
 */
namespace CALMENO.ClassLibrary
{
	public class SettingsResponse
	{
        public string MainHost
        {
            get;set;
        }

        public string ContentHost
        {
            get;
            set;
        }

		public string CategoryBannerPath
		{
			get;set;
		}

		public string ProductImagePath
		{
			get;set;
        }

		public string ProductThumbPath
		{
            get; set;
		}

        public string ReviewImagePath
        {
            get; set;	
        }

		public string ActualVersion
		{
			get; set;
		}

        public string BannersPath
        {
            get; set;
        }
	}
}
