using System;
using System.Collections.Generic;
using System.Linq;

namespace CALMENO.ClassLibrary.Static
{
	public static class Geography
	{
		/// <summary>
		/// Winding-number test. Each point is a [x, y] list that uses only the first and last
		/// elements. A non-zero winding means the point is inside.
		/// </summary>
		public static bool PointInPolygon(List<double> p, List<List<double>> poly)
		{
			int P = poly.Count();

			// Appends a copy of the first vertex to a copy of the list to close the ring, so the
			// caller's list stays as it is; an empty polygon throws here.
			poly = poly.ToList();
			poly.Add(new List<double>() {
				poly[0].First(), poly[0].Last()
			});

			var polyArray = poly.ToArray();
			int w = 0;

			for (int i = 0; i < P; i++)
			{
				if (polyArray[i].First() <= p.First())
				{
					if (polyArray[i + 1].First() > p.First() && isLeft(polyArray[i], polyArray[i + 1], p) > 0)
						w++;
				}
				else
				{
					if (polyArray[i + 1].First() <= p.First() && isLeft(polyArray[i], polyArray[i + 1], p) < 0)
						w--;
				}
			}

			if (w == 0)
			    return false;

		    return true;
		}

	    /// <summary>
	    /// Sign of the cross product: positive when P2 lies left of the directed line P0 to P1,
	    /// zero when it is on the line.
	    /// </summary>
	    static int isLeft(List<double> P0, List<double> P1, List<double> P2)
	    {
	        var ret = (P1.Last() - P0.Last()) * (P2.First() - P0.First()) - (P2.Last() - P0.Last()) * (P1.First() - P0.First());

	        if (ret > 0)
	            return 1;
	        if (ret < 0)
	            return -1;
	        return 0;
	    }
	}
}
