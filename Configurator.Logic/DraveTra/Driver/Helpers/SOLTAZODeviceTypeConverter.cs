using System;

namespace DraveTra.Driver.Helpers
{
    /// <summary>
    /// Internal, language dependant.
    /// </summary>
    public class SOLTAZODeviceTypeConverter
    {
        /// <summary>
        /// Convert "string" input to wanted SOLTAZODeviceType
        /// </summary>
        /// <param name="input">the string input</param>
        /// <returns></returns>
        public static SOLTAZODeviceType ToSOLTAZODeviceType(String input)
        {
            // Case-insensitive, and a null input throws on ToLowerInvariant. Both gd and cp map to
            // CP, so gd comes back from ToString as cp.
            switch (input.ToLowerInvariant())
            {
                case "ag":
                    return SOLTAZODeviceType.AG ;
                case "at":
                    return SOLTAZODeviceType.AT ;
                case "px":
                    return SOLTAZODeviceType.PX_EX;
                case "lx":
                    return SOLTAZODeviceType.LX;
                case "gd":
                    return SOLTAZODeviceType.CP;
                case "cp":
                    return SOLTAZODeviceType.CP;
                case "md":
                    return SOLTAZODeviceType.MODEM;
                default:
                    return SOLTAZODeviceType.UNK;
            }
        }

        /// <summary>
        /// Converts back an SOLTAZODeviceType to its (fixed) two character string representation.
        /// </summary>
        /// <param name="input">SOLTAZODeviceType to convert</param>
        /// <returns>two character string, null if invalid</returns>
        public static String ToString(SOLTAZODeviceType input)
        {
            switch (input)
            {
                case SOLTAZODeviceType.AG:
                    return "ag";
                case SOLTAZODeviceType.AT:
                    return "at";
                case SOLTAZODeviceType.PX_EX:
                    return "px";
                case SOLTAZODeviceType.LX:
                    return "lx";
                case SOLTAZODeviceType.CP:
                    return "cp";
                case SOLTAZODeviceType.MODEM:
                    return "md";
                // UNK has no string form and gives null.
                default:
                    return null;
            }
        }
    }
}
