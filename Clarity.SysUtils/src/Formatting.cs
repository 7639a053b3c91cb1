/*
 * Formats byte counts as short human-readable sizes in powers of 1024.
 */
namespace Clarity.SysUtils
{
    using System;

    public static class Formatting
    {
        private static readonly string[] sizeSuffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };

        /// <summary>
        /// A human readable size, e.g. 1.5 MB
        /// </summary>
        public static string BytesToString( long byteCount )
        {
            if (byteCount == 0)
            {
                return "0 " + sizeSuffixes[0];
            }

            var bytes = Math.Abs( byteCount );
            // The floor of the base-1024 logarithm picks the unit: 1572864 bytes gives 2.06, so
            // place 2 and "1.5 MB"; 1024 gives exactly "1 KB".
            var place = Convert.ToInt32( Math.Floor( Math.Log( bytes, 1024 ) ) );
            var amount = Math.Round( bytes / Math.Pow( 1024, place ), 1 );
            return ( Math.Sign( byteCount ) * amount ) + " " + sizeSuffixes[place];
        }
    }
}
