/*
 * Parses hexadecimal text with no 0x prefix into a UInt32 under the invariant culture, so "1F"
 * gives 31.
 */
using System;
using System.Globalization;

public static class ParsingExtensions
{
	public static uint ParseHexToUInt32(this string s)
	{
		return UInt32.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
	}

	public static bool TryParseHexToUInt32(this string s, out uint v)
	{
		return UInt32.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v);
	}
}
