/*
 * Static helpers for packing and unpacking device data. They cover big- and little-endian readers
 * over byte arrays, conversions between structs and byte arrays, and byte and bit reversal. They
 * also build and parse fixed-size UTF-8 strings, handle hex text, pretty-print JSON and map input
 * numbers to two-letter A1..A8 names. The Reverse and Convert*Word/DWord helpers round-trip
 * through ObjToBytes and BytesToObj, so they work on the host's native byte layout. On a
 * little-endian host they therefore produce or consume big-endian data. The get* readers return 0
 * instead of throwing when the requested bytes do not fit in the array.
 */
using Configurator.Logic.Device.Memory;
using Domain.Device.Inputs.ResponseType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Configurator.Logic.Common
{
    public static class Functions
    {
        #region GeneralHelpers
        /// <summary>
        /// Scans from offset for the first 0 byte; count stops at that terminator or at
        /// input.Length. Only the bytes in between are decoded. For {0x41,0x42,0,0x43} at offset 0
        /// the result is "AB" and nullCharFound is true. If the decode throws, the same bytes come
        /// back as uppercase hex with no separators.
        /// </summary>
        public static string GetNullTerminatedString(byte[] input, int offset, ref bool nullCharFound)
        {
            nullCharFound = false;
            int count;
            for (count = offset; count < input.Length; count++)
            {
                if (input[count] == 0)
                {
                    nullCharFound = true;
                    break;
                }
            }

            UTF8Encoding enc = new UTF8Encoding();
            string ret = "";
            try
            {
                ret = System.Text.Encoding.UTF8.GetString(input, offset, count - offset);
            }
            catch
            {
                ret = BitConverter.ToString(input, offset, count - offset).Replace("-", "");
            }

            return ret;
        }

        /// <summary>
        /// Returns the first start index where needle matches, or -1. size shrinks the search
        /// window: with a haystack of 10, a needle of 3 and size 2, only starts 0 to 5 are tried.
        /// </summary>
        public static Int32 memstr(byte[] haystack, byte[] needle, int size)
        {
            var HaystackLength = haystack.Length;
            var needleLength = needle.Length;
            for (int i = 0; i <= HaystackLength - needleLength - size; i++)
            {
                if (MemCmp(haystack, i, needle, needleLength) == 0)
                    return i;
            }
            return (-1);
        }

        /// <summary>
        /// Returns 0 when all size bytes match and -1 at the first mismatch. Unlike C memcmp, it
        /// gives no ordering. With size 0 it returns 0.
        /// </summary>
        public static Int32 MemCmp(Byte[] haystack, Int32 offset, Byte[] needle, int size)
        {
            for (Int32 i = offset; i < offset + size; i++)
            {
                if (haystack[i] != needle[i - offset])
                    return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Only bits 24 to 27 of the serial are checked, and they must equal 4. Both 0x04123456 and
        /// 0x14123456 therefore give true.
        /// </summary>
        public static bool IsGasDetector(UInt32 serialNumber)
        {
            return (((serialNumber & 0x0F000000)) == 0x04000000) ? true : false;
        }


        /// <summary>
        /// Map bits to list of bool
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static List<bool> ByteToBoolList(byte number )
        {
            // The list always has 8 entries, with index 0 holding bit 0. The mask doubles from 1
            // to 128, then the byte cast turns 256 into 0, which ends the loop. For example, 0x05
            // gives true, false, true, false, false, false, false, false.
            List<bool> retList = new List<bool>();

            // iterate though the byte
            for (byte i = 1; i != 0; i= (byte)(i << 1))
                retList.Add(((number & i) != 0));

            return retList;
        }



        /// <summary>
        /// Maps a zero-based number to 0xA0 + (value/8)*16 + value%8 + 1. The high hex digit then
        /// names the group of eight, and the low digit names the position 1 to 8. For example, 0
        /// gives 0xA1 and 9 gives 160+16+2=178, which is 0xB2. The high digit stays within A to F
        /// only for values below 48.
        /// </summary>
        public static short ConvertNumberToA1A8Standard( short value )
        {
            int startAt = 160;
            int nr = value % 8;
            nr += 1;

            int v2 = value / 8;

            return (short)(startAt + (v2 << 4) + nr);
        }

        public static string ConvertNumberToA1A8StandardX2( short value)
        {
            return ConvertNumberToA1A8Standard(value).ToString("X2");
        }

        /// <summary>
        /// Inverse of the mapping above: "B2" gives (1)*8 + 1 = 9. Any string that is not exactly
        /// two characters returns 0, the same value as "A1".
        /// </summary>
        public static int ConvertNumberFromA1A8Standard(string value)
        {
            if (value.Length != 2)
               return 0;

            int start = ((int)value[0] - (int)'A') * 8;
            int nr = ((int)value[1] - (int)'1');
            return start + nr;

        }

        public static string ConvertIntToHexString( int value )
        {
             return value.ToString("X");
        }

        public static string ConvertUintToHexString(uint value)
        {
            return value.ToString("X");
        }

        /// <summary>
        /// number is one-based, so 1 is subtracted before mapping; for example, 10 becomes 9, which
        /// becomes "B2". Without the flag, the plain decimal number is returned.
        /// </summary>
        public static string GetInputName( bool a1a8InputName, int number)
        {
            if (a1a8InputName)
                return ConvertNumberToA1A8StandardX2((byte)(number-1));

            return number.ToString();
        }

        /// <summary>
        /// Treats the blocks as one run of slots and takes a one-based nr. It subtracts each
        /// block's Size until nr fits, then adds that block's StartIndex. With blocks of size 8 at
        /// 100 and at 200, nr 10 becomes 9, then 1, giving 201. A number beyond all blocks gives 0.
        /// </summary>
        public static int GetIndexInMemoryBlock(MemoryBlock[] memoryBlock, int nr)
        {
            int start = 0;
            nr--;
            foreach (MemoryBlock block in memoryBlock)
            {
                if (nr < block.Size)
                {
                    start= block.StartIndex+nr;
                    break;
                }

                nr -= block.Size;
            }
            return start;
        }

 

        /// <summary>
        /// Pretty-prints JSON in a single pass. Outside string literals it adds a newline and tabs
        /// after commas and opening brackets, puts each closing bracket on its own line one level
        /// shallower, and adds a tab after each colon. Whitespace already in the input is kept. A
        /// closing bracket with no opener drives indentation below zero, which StringBuilder.Append
        /// rejects with an exception.
        /// </summary>
        public static string FormatOutput(string jsonString)
        {
            StringBuilder stringBuilder = new StringBuilder();

            bool escaping = false;
            bool inQuotes = false;
            int indentation = 0;

            foreach (char character in jsonString)
            {
                // The character after a backslash is copied as is, so an escaped quote inside a
                // string does not toggle inQuotes.
                if (escaping)
                {
                    escaping = false;
                    stringBuilder.Append(character);
                }
                else
                {
                    if (character == '\\')
                    {
                        escaping = true;
                        stringBuilder.Append(character);
                    }
                    else if (character == '\"')
                    {
                        inQuotes = !inQuotes;
                        stringBuilder.Append(character);
                    }
                    else if (!inQuotes)
                    {
                        if (character == ',')
                        {
                            stringBuilder.Append(character);
                            stringBuilder.Append("\r\n");
                            stringBuilder.Append('\t', indentation);
                        }
                        else if (character == '[' || character == '{')
                        {
                            stringBuilder.Append(character);
                            stringBuilder.Append("\r\n");
                            stringBuilder.Append('\t', ++indentation);
                        }
                        else if (character == ']' || character == '}')
                        {
                            stringBuilder.Append("\r\n");
                            stringBuilder.Append('\t', --indentation);
                            stringBuilder.Append(character);
                        }
                        else if (character == ':')
                        {
                            stringBuilder.Append(character);
                            stringBuilder.Append('\t');
                        }
                        else
                        {
                            stringBuilder.Append(character);
                        }
                    }
                    else
                    {
                        stringBuilder.Append(character);
                    }
                }
            }

            return stringBuilder.ToString();
        }


        /// <summary>
        /// Returns true only for the six listed response types; every other value gives false.
        /// </summary>
        public static bool isActiveWithNoPartitionAssigned(InputResponseType responseType)
        {
            bool assigned = false;
            switch (responseType)
            {
                case InputResponseType.Burglary24:
                case InputResponseType.Tamper24:
                case InputResponseType.Burglary24Silent:
                case InputResponseType.Fire24:
                case InputResponseType.Gas24:
                case InputResponseType.Water24:
                    {
                        assigned = true;
                        break;
                    }
            }
            return assigned;
        }

        /// <summary>
        /// Returns true only for a byte, short, ushort, int, uint, long, ulong, float or double
        /// that is not zero. Null and any other type, such as decimal or sbyte, give false, and
        /// float or double NaN counts as non-zero.
        /// </summary>
        public static bool IsNotZeroNumber(object value)
        {
            if ( value is byte && ((byte)value)==0 )
                return false;

            if (value is short && ((short)value) == 0)
                return false;

            if (value is ushort && ((ushort)value) == 0)
                return false;

            if (value is int && ((int)value) == 0)
                return false;

            if (value is uint && ((uint)value) == 0)
                return false;

            if (value is long && ((long)value) == 0)
                return false;

            if (value is ulong && ((ulong)value) == 0)
                return false;

            if (value is float && ((float)value) == 0)
                return false;

            if (value is double && ((double)value) == 0)
                return false;

            return value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double;
        }

        #endregion

        #region Convert

        /// <summary>
        /// Copies obj into unmanaged memory with the marshaler and reads the bytes back. The result
        /// has the marshaled size, and primitives keep the host's byte order. The buffer is freed
        /// before returning.
        /// </summary>
        public static byte[] ObjToBytes(object obj)
        {
            int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(obj);
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
            System.Runtime.InteropServices.Marshal.StructureToPtr(obj, buffer, false);
            byte[] rawdatas = new byte[rawsize];
            System.Runtime.InteropServices.Marshal.Copy(buffer, rawdatas, 0, rawsize);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            return rawdatas;
        }

        /// <summary>
        /// Returns null when the whole array is shorter than the type's marshaled size. Otherwise
        /// it copies that many bytes from istart and marshals them into a new object of the given
        /// type.
        /// </summary>
        public static object BytesToObj(byte[] rawdatas, Type type, int istart = 0)
        {
            int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(type);

            if (rawsize > rawdatas.Length)
                return null;

            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
            System.Runtime.InteropServices.Marshal.Copy(rawdatas, istart, buffer, rawsize);
            object retobj = System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, type);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            return retobj;
        }

        /// <summary>
        /// Swaps byte order by reversing the marshaled bytes; for example, 0x12345678 becomes
        /// 0x78563412. The other ReverseBytes overloads follow the same steps.
        /// </summary>
        public static Int32 ReverseBytes(Int32 value)
        {
            byte[] objec = ObjToBytes(value);
            byte[] swapedBytes = new byte[objec.Length];
            for (int i = 0, j = objec.Length - 1; i < objec.Length; i++, j--)
            {
                swapedBytes[i] = objec[j];
            }
            return (Int32)BytesToObj(swapedBytes, typeof(int));
        }

        public static UInt32 ReverseBytes(UInt32 value)
        {
            byte[] objec = ObjToBytes(value);
            byte[] swapedBytes = new byte[objec.Length];
            for (int i = 0, j = objec.Length - 1; i < objec.Length; i++, j--)
            {
                swapedBytes[i] = objec[j];
            }
            return (UInt32)BytesToObj(swapedBytes, typeof(UInt32));
        }

        public static UInt64 ReverseBytes(UInt64 value)
        {
            byte[] objec = ObjToBytes(value);
            byte[] swapedBytes = new byte[objec.Length];
            for (int i = 0, j = objec.Length - 1; i < objec.Length; i++, j--)
            {
                swapedBytes[i] = objec[j];
            }
            return (UInt64)BytesToObj(swapedBytes, typeof(UInt64));
        }

        /// <summary>
        /// Mirrors the bits so that bit 0 swaps with bit 7, bit 1 with bit 6, and so on. For
        /// example, 0x01 gives 0x80 and 0x0F gives 0xF0.
        /// </summary>
        public static byte ReverseBits(byte value)
        {
            return (byte)((0 | ((value & 0x01) << 7)) | ((value & 0x02) << 5) | ((value & 0x04) << 3) | ((value & 0x08) << 1) | ((value & 0x10) >> 1) | ((value & 0x20) >> 3) | ((value & 0x40) >> 5) | ((value & 0x80) >> 7));
        }
        /// <summary>
        /// Reverses bits in place, so the caller's array is changed and the same array is returned.
        /// A null input gives a new empty array instead.
        /// </summary>
        public static byte[] GetBytesWithReverse(byte[] input)
        {
            if (input != null)
            {
                for (int i = 0; i < input.Length; ++i)
                {
                    input[i] = ReverseBits(input[i]);
                }
            }
            else
            {
                input = new byte[0];
            }
            return input;
        }

        public static Int16 ReverseBytes(Int16 value)
        {
            byte[] objec = ObjToBytes(value);
            byte[] swapedBytes = new byte[objec.Length];
            for (int i = 0, j = objec.Length - 1; i < objec.Length; i++, j--)
            {
                swapedBytes[i] = objec[j];
            }
            return (Int16)BytesToObj(swapedBytes, typeof(Int16));
        }

        /// <summary>
        /// A byte swap followed by native marshaling: on a little-endian host, 0x01020304 becomes
        /// {1,2,3,4}, which is big-endian.
        /// </summary>
        public static byte[] ConvertDWordToBytes(UInt32 uintValue)
        {
            return ObjToBytes(Functions.ReverseBytes(uintValue));
        }

        internal static byte[] ConvertULongToBytes(UInt64 ulongValue)
        {
            return ObjToBytes(Functions.ReverseBytes(ulongValue));
        }

        /// <summary>
        /// Reads four bytes with the most significant byte first, so {0,0,1,2} gives 258. A null
        /// array or too few bytes also gives 0.
        /// </summary>
        public static UInt32 getBEUint(byte[] dta, int offset)
        {
            if (dta != null && ((offset + 3) < dta.Length))
                return ((UInt32)(dta[offset] << 24 | dta[offset + 1] << 16 | dta[offset + 2] << 8 | dta[offset + 3]));

            return 0;

        }
        /// <summary>
        /// A set top bit in the first byte moves into the sign bit, so 0xFF,0xFF,0xFF,0xFE gives
        /// -2.
        /// </summary>
        public static int getBEInt(byte[] dta, int offset)
        {
            if (dta != null && ((offset + 3) < dta.Length))
                return (dta[offset] << 24 | dta[offset + 1] << 16 | dta[offset + 2] << 8 | dta[offset + 3]);

            return 0;
        }

        public static UInt16 getBEUshort(byte[] dta, int offset)
        {
            if (dta != null && ((offset + 1) < dta.Length))
                return ((UInt16)(dta[offset] << 8 | dta[offset + 1]));

            return 0;
        }

        public static UInt32 getLEUint(byte[] dta, int offset)
        {
            if (dta != null && ((offset + 3) < dta.Length))
                return ((UInt32)(dta[offset + 3] << 24 | dta[offset + 2] << 16 | dta[offset + 1] << 8 | dta[offset]));

            return 0;

        }
        /// <summary>
        /// numBytes allows reads shorter than 8 bytes; for example, 3 bytes {1,2,3} give 0x030201.
        /// If the range does not fit, the result is 0.
        /// </summary>
        internal static UInt64 getLEUlong(byte[] dta, int offset, int numBytes = 8)
        {
            UInt64 res = 0;
            if (dta != null && ((offset + (numBytes - 1)) < dta.Length))
            {
                for (int i = 0; i < numBytes; ++i)
                    res |= (((UInt64)dta[offset + i]) << (i * 8));
            }
            return res;
        }
        public static int getLEInt(byte[] dta, int offset)
        {
            if (dta != null && ((offset + 3) < dta.Length))
                return (dta[offset + 3] << 24 | dta[offset + 2] << 16 | dta[offset + 1] << 8 | dta[offset]);

            return 0;
        }
        public static UInt16 getLEUshort(byte[] dta, int offset)
        {
            if (dta != null && ((offset + 1) < dta.Length))
                return ((UInt16)(dta[offset + 1] << 8 | dta[offset]));

            return 0;
        }
        /// <summary>
        /// Unlike the other readers this one has no bounds check, so an offset past the end throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static byte getLEByte(byte[] dta, int offset)
        {
            return (dta[offset]);
        }

        /// <summary>
        /// Takes the first four bytes in native order and swaps them, so {0x12,0x34,0x56,0x78}
        /// gives 0x12345678 on a little-endian host.
        /// </summary>
        public static uint ConvertBytesToDWord(byte[] bytes)
        {
            return ReverseBytes((uint)BytesToObj(bytes, typeof(uint)));
        }

        public static byte[] ConvertWordToBytes(ushort ushortValue)
        {
            return ObjToBytes(Functions.ReverseBytes(ushortValue));
        }

        /// <summary>
        /// Builds a fixed-size field. It first fills every byte with
        /// EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE, then writes at most iStringSize-1 UTF-8 bytes and
        /// a 0 terminator. For "AB" with size 5 the result is {0x41,0x42,0,fill,fill}. A null
        /// string gives a leading 0 followed by fill bytes.
        /// </summary>
        public static byte[] ConvertStringToBytes(string strValue, int iStringSize)
        {
            byte[] retDta = new byte[iStringSize];
            for (int x = 0; x < iStringSize; ++x)
                retDta[x] = EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE;

            retDta[0] = 0;
            if (strValue == null)
                return retDta;

            byte[] bytes = UTF8Encoding.UTF8.GetBytes(strValue);
            // The cut is counted in bytes, so a multi-byte UTF-8 character at the limit can be
            // split.
            int numBytes = Math.Min(iStringSize - 1, bytes.Length);
            int i;
            for (i = 0; i < numBytes; ++i)
                retDta[i] = bytes[i];

            retDta[i] = 0;
            return retDta;
        }

        /// <summary>
        /// Decodes exactly iStringSize bytes from offset and cuts at the first '\0'. If offset is
        /// at or past the end of the array, the result is an empty string.
        /// </summary>
        public static string ConvertBytesToString(byte[] aryBytes, int iStringSize, int offset=0)
        {
            string retVal = "";
            if (aryBytes.Length <= offset) return retVal;
            retVal = UTF8Encoding.UTF8.GetString(aryBytes, offset, iStringSize);
            int idx = retVal.IndexOf('\0');
            if (idx == -1) return retVal;
            return retVal.Substring(0, idx);

        }

        /// <summary>
        /// Rounds up to a whole number of blocks: 10 with a block size of 4 gives (2+1)*4 = 12, 8
        /// gives 8 and 0 gives 0.
        /// </summary>
        public static int CalculateMemorySize( int iCurrentLengthArrayOfBytes, int iBlockSize )
        {
            return ((iCurrentLengthArrayOfBytes / iBlockSize) + ((iCurrentLengthArrayOfBytes % iBlockSize) > 0 ? 1 : 0)) * iBlockSize;
        }

        /// <summary>
        /// Reads the first two bytes in native order and swaps them, so {0x12,0x34} gives 0x1234 on
        /// a little-endian host.
        /// </summary>
        public static ushort ConvertBytesToWord(byte[] bytes)
        {
            return ReverseBytes((ushort)BytesToObj(bytes, typeof(ushort)));
        }

        /// <summary>
        /// iLength only takes part in the bounds check; four bytes are always read from
        /// iStartIndex. An empty table or a range that does not fit gives 0.
        /// </summary>
        public static uint GetUIntWithReverseFromByteTable(int iStartIndex, int iLength, byte[] table)
        {
            uint value = 0;

            if (table.Length > 0 && iStartIndex + iLength <= table.Length)
                value = ReverseBytes((uint)Functions.BytesToObj(table, typeof(uint), iStartIndex));

            return value;
        }

        /// <summary>
        /// Unlike the uint and short variants, this one also rejects a negative start index by
        /// returning 0.
        /// </summary>
        public static ushort GetUshortWithReverseFromByteTable(int iStartIndex, int iLength, byte[] table)
        {
            ushort value = 0;

            if (table.Length > 0 && iStartIndex >= 0 && iStartIndex + iLength <= table.Length)
                value = ReverseBytes((ushort)Functions.BytesToObj(table, typeof(ushort), iStartIndex));

            return value;
        }

        public static short GetShortWithReverseFromByteTable(int iStartIndex, int iLength, byte[] table)
        {
            short value = 0;

            if (table.Length > 0 && iStartIndex + iLength <= table.Length)
                value = ReverseBytes((short)Functions.BytesToObj(table, typeof(short), iStartIndex));

            return value;
        }

        public static string ConvertByteArrayToHexString( byte[] bytes)
        {
           // Each byte becomes two uppercase hex digits followed by a space, so {0x0A,0xFF} gives
           // "0A FF " with a trailing space.
           return string.Join(string.Empty, Array.ConvertAll(bytes, b => b.ToString("X2") + " "));
            // "X2" < = X == hex upper case, X- lower case, 2 >= number of chars
        }

        public static void Copy(byte[] from, byte[] to, int iStart, int iLen)
        {
            // Stops at whichever limit comes first: iLen, the room left in to after iStart, or the
            // length of from.
            for (int i = 0; i < iLen && iStart + i < to.Length && i < from.Length; ++i)
                to[iStart + i] = from[i];
        }

        public static UInt16 ReverseBytes(UInt16 value)
        {
            byte[] objec = ObjToBytes(value);
            byte[] swapedBytes = new byte[objec.Length];
            for (int i = 0, j = objec.Length - 1; i < objec.Length; i++, j--)
            {
                swapedBytes[i] = objec[j];
            }
            return (UInt16)BytesToObj(swapedBytes, typeof(UInt16));
        }
        /// <summary>
        /// Prints bytes 2, 1 and 0 as dotted decimals and ignores the top byte, so 0x00010203 gives
        /// "1.2.3".
        /// </summary>
        public static string GetFirmware(uint iFirmware)
        {

            return (((iFirmware & 0xFF0000) >> 16) + "." + ((iFirmware & 0xFF00) >> 8) + "." + ((iFirmware & 0xFF)));
        }

        /// <summary>
        /// Parses two characters per byte, high nibble first, in either letter case, so "1aF0"
        /// gives {0x1A,0xF0}. It throws on a null string, an odd length or any non-hex character.
        /// </summary>
        public static byte[] HexStringToBytes(string hexString)
        {
            if (hexString == null)
                throw new ArgumentNullException("hexString is null");

            if (hexString.Length % 2 != 0)
                throw new ArgumentException("hexString length is not even");

            byte[] retval = new byte[hexString.Length / 2];
            for (int i = 0; i < hexString.Length; i++)
            {
                byte currentChar = (byte)hexString[i];
                if (currentChar >= '0' && currentChar <= '9')
                    currentChar = (byte)(currentChar - '0');
                else if (currentChar >= 'A' && currentChar <= 'F')
                    currentChar = (byte)(currentChar - ('A' - 10));
                else if (currentChar >= 'a' && currentChar <= 'f')
                    currentChar = (byte)(currentChar - ('a' - 10));
                else
                    throw new ArgumentException(string.Format("hexString [{0}] has illegal character on position={1}", hexString, i));

                // An even index sets the byte to the high nibble and the following odd index adds
                // the low nibble, so the order of the two steps matters.
                if (i % 2 == 0)
                {
                    retval[i / 2] = (byte)(currentChar * 16);
                }
                else
                {
                    retval[i / 2] += currentChar;
                }
            }
            return retval;
        }

        public static UInt32 ConvertHexToUInt(string strHex)
        {
            return UInt32.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }  
        public static int ConvertHexToInt(string strHex)
        {
            // int.Parse with hex style reads the digits as two's complement, so "FFFFFFFF" gives
            // -1 instead of overflowing.
            return int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }
        #endregion

        /// <summary>
        /// Reads from the reader's current position to the end in 4096-byte chunks and stops when
        /// Read returns 0.
        /// </summary>
        public static byte[] ReadAllBytes(this BinaryReader reader)
        {
            const int bufferSize = 4096;
            using (var ms = new MemoryStream())
            {
                byte[] buffer = new byte[bufferSize];
                int count;
                while ((count = reader.Read(buffer, 0, buffer.Length)) != 0)
                    ms.Write(buffer, 0, count);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-8, so the number of chars can differ from the number of bytes.
        /// </summary>
        public static char[] ByteArrayToCharArray(byte[] bytes)
        {
            // firstly convert the bytes into a string
            string
                    text = UTF8Encoding.UTF8.GetString(bytes);
            // now return that as a codepoint array
            return text.ToCharArray();
        }

        /// <summary>
        /// Returns 2 to the power num from the table; for example, 5 gives 32. Numbers outside 0 to
        /// 63 give 0.
        /// </summary>
        public static ulong ZoneNumberToBitMask(int num)
        {
            // check out of limit
            if (num < 0 || num > 63)
                return 0;

            return bitArray[num];
        }

             /// <summary>
             /// Entry n equals 2^n for n from 0 to 63, which is 64 entries.
             /// </summary>
             static ulong[] bitArray = new ulong[]
              {
                  1,
                  2,
                  4,
                  8,
                  16,
                  32,
                  64,
                  128,
                  256,
                  512,
                  1024,
                  2048,
                  4096,
                  8192,
                  16384,
                  32768,
                  65536,
                  131072,
                  262144,
                  524288,
                  1048576,
                  2097152,
                  4194304,
                  8388608,
                  16777216,
                  33554432,
                  67108864,
                  134217728,
                  268435456,
                  536870912,
                  1073741824,
                  2147483648,
                  4294967296,
                  8589934592,
                  17179869184,
                  34359738368,
                  68719476736,
                  137438953472,
                  274877906944,
                  549755813888,
                  1099511627776,
                  2199023255552,
                  4398046511104,
                  8796093022208,
                  17592186044416,
                  35184372088832,
                  70368744177664,
                  140737488355328,
                  281474976710656,
                  562949953421312,
                  1125899906842624,
                  2251799813685248,
                  4503599627370496,
                  9007199254740992,
                  18014398509481984,
                  36028797018963968,
                  72057594037927936,
                  144115188075855872,
                  288230376151711744,
                  576460752303423488,
                  1152921504606846976,
                  2305843009213693952,
                  4611686018427387904,
                  9223372036854775808
              };

        /// <summary>
        /// Ampersands are replaced first so that the entities added by the later replacements are
        /// not escaped a second time.
        /// </summary>
        public static string HtmlEscape(string xml)
        {
            return xml.Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;");

        }

        /// <summary>
        /// Finds the enum member by its ToString name and returns its first attribute of
        /// attributeType, counting inherited ones. When there is none, it returns the enum value
        /// itself, or null if emptyIfNoDescription is set. A combined flags value such as "A, B"
        /// matches no member and so takes that fallback path.
        /// </summary>
        public static Object GetEnumAttribute(Enum en, Type attributeType, bool emptyIfNoDescription = false)
        {

            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());

            if (memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(attributeType, true);

                if (attrs.Length > 0)
                {
                    return attrs[0];
                }
            }
            if (!emptyIfNoDescription)
                return en;
            else
                return null;
        }

    }
}
