using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LoadCalc
{
	/// <summary>
	/// A wrapper for the number parse methods (double.Parse and double.TryParse). These methods will determine the system
	/// culture for the format in which the double should be interpreted. E.g. a '.' will indicate a decimal comma in some cultures, and a decimal period in other cultures.
    /// 
    /// These methods work more or less in the same way as the standard C# double.Parse and double.TryParse.
	/// </summary>
	public static class NumberParse
	{
        /// <summary>
        /// The percentage value that means not successful. As soon as the load is calculated to more than this percentage,
        /// it's not recommended to use it. (default value)
        /// </summary>
        private const Double NotApprovedLevel = 1.00;
        /// <summary>
        /// The warning level. If the load is calculated to more, then this level, we give a warning.
        /// The load could be used, at least, we cannot guaranty that it would be ok. 
        /// </summary>
        public static Double WarningLevel = 0.95;

        /// <summary>
        /// Converts a string containing a decimal value to a double.<br/>
        /// Uses the installed UI culture number format and also supports both decimal comma ',' and decimal period '.'.
        /// </summary>
        /// <param name="s">A string containing a decimal value.</param>
        /// <returns>
        /// A double containing the converted decimal value.
        /// If parsing fails 0 will be returned.
        /// </returns>
        public static double Parse(string s)
        {
            // The clone is needed because the installed culture's NumberFormatInfo is read-only;
            // setting the separator on the original would throw.
            NumberFormatInfo cultureInfo = (CultureInfo.InstalledUICulture.NumberFormat.Clone() as NumberFormatInfo);
            cultureInfo.NumberDecimalSeparator = ".";

            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim();
                // Both ',' and '.' become '.', so "1,5" and "1.5" both parse as 1.5. A group
                // separator is turned into a decimal point too, so "1,234.5" becomes "1.234.5" and
                // fails the first parse.
                s = s.Replace(",", cultureInfo.NumberDecimalSeparator);
                s = s.Replace(".", cultureInfo.NumberDecimalSeparator);
            }

            double value = 0;
            // With NumberStyles.Any a null, empty or unparsable string leaves value at 0, which is
            // returned unless the regex fallback finds a shorter number.
            if (!double.TryParse(s, NumberStyles.Any, cultureInfo, out value))
            {
                // Fallback: take the first number-like run, e.g. "12.5mm" yields "12.5". Recursion
                // stops when the match equals the input, which avoids looping on a string that is
                // already only the match.
                Regex r = new Regex(@"[-+]?(\d*[\.\,]?)?\d+([eE][-+]?\d+)?");
                string onlyNumber = r.Match(s).ToString();
                // If nothing matches, onlyNumber is empty, differs from s and is parsed again,
                // giving 0.
                if (s != onlyNumber)
                    value = Parse(onlyNumber);
            }

            return value;
        }
                
        /// <summary>
        /// Checks whether a distance, <paramref name="d"/>, is inside the limit with the rounding resolution of the distance (1 mm or 0.001 m)
        /// </summary>
        /// <param name="d">The distance (in any unit, as long as it's the same as the limit and the resolution.</param>
        /// <param name="limit">The distance limit.</param>
        /// <returns> True if the distance is inside the limit and false if it's outside.</returns>
        public static bool DistanceInside(double d, double limit)
        {
            // Both sides are rounded to 3 decimals first, so 1.0004 counts as inside a limit of
            // 1.0 while 1.0006 does not.
            return (Math.Round(d, 3) <= Math.Round(limit, 3)); 
        }

        /// <summary>
        /// Checks whether a Percentage, <paramref name="p"/>, is too high, at any level for the given <paramref name="checkType"/>
        /// (Warning or NotApproved), rounded to 2 decimals.
        /// </summary>
        /// <param name="p">The percentage value.</param>
        /// <param name="checkType">
        /// The check type, indicating the level of the percentage. Can be:
        /// <list type="bullet">
        /// <listheader>
        /// <term>Name:</term>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <term>Warning</term>    
        /// <description>The percentage is compared with the warning level.</description>
        /// </item>
        /// <item>
        /// <term>NotApproved</term>  
        /// <description>
        /// The percentage is compared with the not approved level.
        /// </description>
        /// </item>
        /// </list>
        /// </param>
        public static bool TooHighPercentage(double p, CheckType checkType)
        {
            // Any check type other than Warning is compared with the fixed not-approved level.
            double level = NotApprovedLevel;

            if (checkType == CheckType.Warning)
                level = WarningLevel;

            // Strictly greater after rounding to 2 decimals, so 0.954 equals the warning level
            // 0.95 and is not too high, while 0.955 rounds to 0.96 and is.
            return (Math.Round(p, 2) > Math.Round(level, 2));
        }
    }
}
