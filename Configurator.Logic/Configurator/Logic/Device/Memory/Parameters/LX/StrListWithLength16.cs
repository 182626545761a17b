/*
 * Changes StrListParam's per-string encoding so that each string is stored as a two-byte length,
 * byte-swapped by Functions.ReverseBytes, followed by the raw bytes. The three overrides must
 * agree: writing emits the prefix, reading consumes it, and the extra-length hook reports its two
 * bytes so the base class sizes the buffer correctly.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class StrListWithLength16 : StrListParam
    {
        public StrListWithLength16(ushort usListSize, int iIndex) :
            base(usListSize, iIndex)
        {
        }

        protected override byte[] GetBytesFromByteTable(int iStartIndex, byte[] table)
        {
            // A start of 0, or one that leaves fewer than two bytes for the prefix, yields an
            // empty string.
            if (iStartIndex <= 0 || iStartIndex > table.Length - 2) return new byte[0];

            ushort iLength = Functions.GetUshortWithReverseFromByteTable(iStartIndex, 2, table);

            // A stored length that runs past the buffer is cut down: start 10 in a 20-byte table
            // with length 50 gives 8 bytes.
            if (iLength > table.Length - iStartIndex - 2)
                iLength = (ushort) (table.Length - iStartIndex - 2);

            byte[] bRetVal = new byte[iLength];

            for (int i = iStartIndex; i < iStartIndex + iLength; i++)
            {
                bRetVal[(i - iStartIndex)] = table[i + 2];
            }

            return bRetVal;
        }
        
        protected override int SetByteTableFromString(byte[] byteString, byte[] bytes, int iIndexData)
        {
            // Returns the index just past the string, so 5 bytes written at index 10 return 17.
            byte[] temp = Functions.ObjToBytes(Functions.ReverseBytes((ushort) byteString.Length));

            for (int i = 0; i < temp.Length; i++)
            {
                bytes[(iIndexData + i)] = temp[i];
            }

            iIndexData += temp.Length;

            for (int i = 0; i < byteString.Length; i++)
            {
                bytes[(iIndexData + i)] = byteString[i];
            }
            iIndexData += byteString.Length;

            return iIndexData;
        }

        /// <summary>
        /// Must match the prefix size written above, or the buffer allocated by the base class
        /// comes out too small.
        /// </summary>
        protected override short getStringAddtionalDataLen()
        {
            return 2; // Add 2 bytes for string len
        }
    }
}
