using System;

namespace CALMENO.ClassLibrary.Extentions
{
    /// <summary>
    /// Great-circle distance by the spherical law of cosines.
    /// </summary>
    public static class Distances
    {
        /// <summary>
        /// Возвращает растояние от текущей конкретной точки SPB
        /// </summary>
        /// <param name="lat2">Широта точки, до которой ведется расчет растояния</param>
        /// <param name="lon2">Долгота точки, до которой ведется расчет растояния</param>
        /// <param name="unit">Еденица измерения расстояния: M - в милях, K - в километрах, N - в морских милях</param>
        public static double DistanceTo(this CitySelfAddress citySelf, double lat2, double lon2, char unit = 'K')
        {
            // Throws InvalidOperationException when either stored coordinate has no value.
            double radlat1 = Math.PI * citySelf.Coordinate.Latitude.Value / 180;
            double radlat2 = Math.PI * lat2 / 180;
            double delta = citySelf.Coordinate.Longitude.Value - lon2;
            double radDelta = Math.PI * delta / 180;

            double angleDistance = Math.Sin(radlat1) * Math.Sin(radlat2) + Math.Cos(radlat1) * Math.Cos(radlat2) * Math.Cos(radDelta);
            // Clamping keeps Acos inside its domain when rounding pushes the cosine just past plus
            // or minus one, which would otherwise give NaN.
            angleDistance = Math.Acos(Math.Min(1.0, Math.Max(-1.0, angleDistance)));
            angleDistance = angleDistance * 180 / Math.PI;
            // One degree of arc is 60 nautical miles, and 60 times 1.1515 gives about 69.09
            // statute miles.
            double miles = angleDistance * 60 * 1.1515;

            switch (unit)
            {
                case 'K': //Kilometers -> default
                    return miles * 1.609344;
                case 'N': //Nautical Miles 
                    return miles * 0.8684;
                case 'M': //Miles
                    return miles;
            }

            // Any unit letter other than K, N or M returns miles.
            return miles;
        }
    }
}
