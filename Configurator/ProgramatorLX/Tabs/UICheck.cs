/*
 * Static helpers for text input: one checks for four or more ASCII digits and nothing else, and
 * the other two remove every non-digit or every non-ASCII character.
 */
using System;
using System.Text.RegularExpressions;

namespace ProgramatorLX.Tabs
{
    class UICheck
    {
        // validates strings to ensure they are valid phone numbers
        private static Regex reNumber = new Regex("^[0-9]{4,}$");
        public static bool isPhoneNumber(string number)
        {
            return reNumber.IsMatch(number);
        }

        private static Regex reNonNumber = new Regex("[^0-9]");
        public static string stripToNumber(string val)
        {
            return reNonNumber.Replace(val, "");
        }

        public static string striptoASCII(string val)
        {
            return Regex.Replace(val, @"[^\u0000-\u007F]", "");
        }
    }
}
