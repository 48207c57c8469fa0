/*
 * A numeric id paired with a display name.
 */
namespace CALMENO.ClassLibrary
{
    public class SelectionString
    {
        public int Id
        {
            get;set;
        }

		public string Name
		{
			get; set;
		}
	}
}
