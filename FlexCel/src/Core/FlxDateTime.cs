using System;

namespace FlexCel.Core
{
    /// <summary>
    /// Date conversions between DateTime and the serial numbers a workbook stores.
    /// </summary>
    internal static class FlxDateTime
    {
        /// <summary>
        /// Days between the two date systems: 1904-01-01 is day 1462 when counting from 1900.
        /// </summary>
        private const double Days1904 = 1462;

        /// <summary>
        /// The serial number of a date: days since 1899-12-30, or since 1904-01-01 when Dates1904
        /// is set, with the time of day as the fraction. 2000-01-01 12:00 gives 36526.5.
        /// </summary>
        internal static double ToOADate(DateTime value, bool Dates1904)
        {
            double Result = value.ToOADate();
            if (Dates1904) Result -= Days1904;
            return Result;
        }
    }
}
