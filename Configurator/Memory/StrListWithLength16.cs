/*
 * Stores each string behind a two-byte length prefix, byte-reversed like the count and offsets,
 * instead of a zero terminator. The base class's layout sizing and offset writing use this prefix
 * size.
 */
using System;

namespace Memory {
	public class StrListWithLength16 : StrList {

		public StrListWithLength16(ushort usListSize, int iIndex)
			: base(usListSize, iIndex) {
		}

		protected override byte[] GetBytesFromByteTable(int iStartIndex, byte[] table) {
			// An offset of 0, which a null slot keeps, or one leaving no room for the prefix,
			// yields an empty string.
			if (iStartIndex <= 0 || (iStartIndex > table.Length - 2)) {
				return new byte[0];
			}
			ushort l = Common.GetUshortWithReverseFromByteTable(iStartIndex, 2, table);
			// Clamps a length overrunning the buffer; for a 10-byte table, start 6 and stored
			// length 5, l becomes 2.
			if (l + iStartIndex + 2 > table.Length ) {
				l = (ushort)(table.Length - iStartIndex - 2);
			}

			Byte[] byteString = new Byte[l];
			for (int i = iStartIndex; i < iStartIndex + l; i++) {
				byteString[i - iStartIndex] = table[i + 2];
			}
			return byteString;
		}
		protected override int SetByteTableFromString(byte[] byteString, byte[] bytes, int iIndexData) {
			Byte[] byteLen = Common.ObjToBytes(Common.ReverseBytes((ushort)byteString.Length));
			for (int i = 0; i < byteLen.Length; i++)
				bytes[iIndexData + i] = byteLen[i];
			iIndexData += byteLen.Length;

			for (int i = 0; i < byteString.Length; i++)
				bytes[iIndexData + i] = byteString[i];
			iIndexData += byteString.Length;
			return iIndexData;
		}
		protected override short getStringAddtionalDataLen() {
			return 2; // 2 bytes stores length of string
		}

	}
}
