/*
 * Converts between byte arrays and "0x"-prefixed hex strings.
 */
using System;
using System.Text;

namespace DraveTra.Driver.Helpers
{ 
    /// <summary>
    /// Internal things, utility class to convert from byte array to string and so on.
    /// </summary>
    class SOLTAZOByteConverter
    {
        internal static string convertBytes(byte[] input)
        {
            // Two uppercase hex digits per byte: {10, 255} becomes "0x0AFF".
            System.Text.StringBuilder sb = new StringBuilder("0x");
            for (int i = 0; i < input.Length; i++)
                sb.Append(input[i].ToString("X2"));
            return sb.ToString();
        }

        internal static byte[] convertString(string input)
        {
            // Anything without a "0x" prefix and at least one more character gives null; an odd
            // trailing digit is dropped, so "0xABC" yields one byte, and a non-hex pair makes
            // Byte.Parse throw.
            if (input != null && input.Length > 2 && input[0] == '0' && input[1] == 'x')
            {
                byte[] data = new byte[(input.Length - 2) / 2];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = Byte.Parse(input.Substring(2 + (i * 2), 2), System.Globalization.NumberStyles.HexNumber);
                }
                return data;
            }
            else return null;
        }
    }
}
