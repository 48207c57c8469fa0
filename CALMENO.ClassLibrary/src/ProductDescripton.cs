/*
 * Pairs a short excerpt with a full description text.
 */
namespace CALMENO.ClassLibrary
{
	public class ProductDescripton
	{
		public string Excerpt { get; set; }
		public string Description { get; set; }
	}
}
