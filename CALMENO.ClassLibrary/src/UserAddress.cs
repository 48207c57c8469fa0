/*
 * A saved delivery address with its city, coordinates, separate street and flat parts, and a
 * joined display string.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace CALMENO.ClassLibrary
{
    public class UserAddress
    {
        public int Id
        {
            get;set;
        }

        public int cityId
        {
            get;set;
        }

        public string address
        {
            get;set;
        }

		public Coordinate coordinate
        {
            get;set;
        }

		public int? beltwayflag 
        {
            get;set;
        }

		public string cityaddress
        {
            get;set;
        }

		public string streetaddress
        {
            get;set;
        }

		public string flatoroffice
        {
            get;set;
        }

		public string suggestion
        {
            get;set;
        }

		/// <summary>
		/// Coordinates start at 0,0, so coordinate is not null after construction.
		/// </summary>
		public UserAddress()
		{
			coordinate = new Coordinate() { Latitude = 0, Longitude = 0 };
		}

		/// <summary>
		/// Joins street and flat with ", " and skips empty parts: "Main St 5" and "12" give "Main
		/// St 5, 12", and a flat alone gives "12". Excluded from JSON.
		/// </summary>
		[JsonIgnore]
		public string addressstring
		{
			get
			{
				string ret = streetaddress;

				if (!string.IsNullOrEmpty(flatoroffice))
				{
					if (!string.IsNullOrEmpty(ret))
						ret += ", ";
					ret += flatoroffice;
				}

				return ret;
			}
		}

	}
}
