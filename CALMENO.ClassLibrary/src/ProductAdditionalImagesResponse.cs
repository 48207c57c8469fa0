/*
 * Response carrying a list of extra image strings for a product.
 */
using System.Collections.Generic;

namespace CALMENO.ClassLibrary
{
	public class ProductAdditionalImagesResponse
	{
		public List<string> Images{get;set;}
	}
}
