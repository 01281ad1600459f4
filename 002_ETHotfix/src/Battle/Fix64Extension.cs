using System;
using System.Globalization;

namespace ETHotfix
{
    public static class Fix64Extension
    {
        /// <summary>
        /// The value with at most digits decimals (trim: without trailing zeros), as logs show it.
        /// </summary>
        public static string Format(this Fix64 value, int digits, bool trim = true)
        {
            double rounded = Math.Round((double)value, digits, MidpointRounding.AwayFromZero);
            return rounded.ToString(trim ? "0." + new string('#', Math.Max(1, digits)) : "F" + digits, CultureInfo.InvariantCulture);
        }
    }
}
