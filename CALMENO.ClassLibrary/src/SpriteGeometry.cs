/*
 * Holds integer X and Y multipliers for a sprite.
 */
using System.Xml.Serialization;

namespace CALMENO.ClassLibrary
{
	public class SpriteGeometry
	{
		public int XMultiplier
		{
			get; set;
		}

		public int YMultiplier
		{
			get; set;
		}
	}
}
