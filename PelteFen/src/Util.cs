/*
 * Converts angles between degrees and radians, the reverse direction giving a rounded whole-degree
 * string.
 */
using System;
using System.Globalization;

namespace PelteFen
{
    public static class Util
    {
        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        //! whole degrees, e.g. for node names
        public static string RadiansToDegreeString(double radians)
        {
            // Math.Round rounds halves to even, so 2.5 degrees gives "2".
            return Math.Round(radians * 180.0 / Math.PI).ToString(CultureInfo.InvariantCulture);
        }
    }
}
