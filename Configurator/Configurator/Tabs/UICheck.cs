using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Configurator.Tabs
{
    /// <summary>
    /// Static text checks for phone numbers and for cleaning user input.
    /// </summary>
    class UICheck
    {
        /// <summary>
        /// Matches four or more ASCII digits and nothing else, so an empty string, a leading "+" or
        /// any spaces fail the check.
        /// </summary>
        static Regex reNumber = new Regex(@"^[0-9]{4,}$");
        static Regex reNonNumber = new Regex(@"[^0-9]");

        /// Checks if a string only contains numeric chars, and is at least 4 chars wide.
        /// NB: This assumes a leading "+" char will be removed manually prior to calling
        /// @param number A string containing a telephone number to test.
        public static bool isPhoneNumber(string number)
        {
            // A null argument is not allowed here, because Regex.IsMatch throws on null.
            return reNumber.IsMatch(number);
        }

        /// Parse passed string and return only numeric characters.
        /// @param   val Value to test against whitelist.
        /// @return  Passed string with all non-numeric characters removed.
        public static string stripToNumber(string val)
        {
            // Keeps only the ASCII digits 0-9, so "+44 (0)12-34" becomes "4401234".
            return reNonNumber.Replace(val, "");
        }

        /// Remove any non-standard (non-english) chars from a string.
        /// @param   val Value to test for non-ascii chars.
        /// @return  Passed string with all non-ASCII characters removed.
        public static string striptoASCII(string val)
        {
            // Removes every character above code point 127, including accented letters, rather
            // than replacing it.
            return Regex.Replace(val, @"[^\u0000-\u007F]", "");
        }
    }
}
