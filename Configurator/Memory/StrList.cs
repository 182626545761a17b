using System;
using System.Text;
using System.Collections;
using System.Linq;

namespace Memory {
	/// <summary>
	/// Fixed-size list of byte strings serialized as: 2-byte count, one 4-byte offset per non-null
	/// entry, then the string bodies. Count and offsets are written byte-reversed through
	/// Common.ReverseBytes.
	/// </summary>
	public class StrList : DtaParam {
		public ushort _nr_of_string;
		public uint[] _offset;
		/// <summary>
		/// A null entry marks a free slot; SetBytes treats the first null as the end of the used
		/// entries.
		/// </summary>
		public byte[][] _table;
		protected System.Text.Encoding _enc = System.Text.Encoding.UTF8;

		public StrList(ushort usListSize, int iIndex)
			: base(iIndex, false) {

			this._nr_of_string = usListSize;
			this._offset = new uint[usListSize];
			this._table = new byte[usListSize][];
			this.Reset();
		}

		public StrList(ArrayList aryStrings, int iIndex)
			: base(iIndex, false) {
			// The count is cast to ushort, so lists over 65535 entries wrap silently.
			this._nr_of_string = (ushort)aryStrings.Count;
			this._offset = new uint[this._nr_of_string];
			this._table = new byte[this._nr_of_string][];
			for (int i = 0; i < this._nr_of_string; i++) {
				this._table[i] = _enc.GetBytes(aryStrings[i].ToString());
			}
		}
		public StrList(ICollection aryStrings, int iIndex)
			: base(iIndex, false) {
			this._nr_of_string = (ushort)aryStrings.Count;
			this._offset = new uint[this._nr_of_string];
			this._table = new byte[this._nr_of_string][];
			int indx = 0;
			foreach (var item in aryStrings) {
				_table[indx++] = _enc.GetBytes(item.ToString());
			}
		}

		/// <summary>
		/// Clears every slot to null; relies on _offset and _table having the same length.
		/// </summary>
		protected void Reset() {
			for (int i = 0; i < this._table.Length; i++) {
				this._offset[i] = 0;
				this._table[i] = null;
			}
		}

		public int GetSize() {
			return (int)this._nr_of_string;
		}

		/// <summary>
		/// Returns the slot used, which is either an existing equal entry or the first free slot,
		/// or -1 when no slot is free.
		/// </summary>
		public int Set(string strValue) {
			return this.SetBytes(_enc.GetBytes(strValue));
		}
		public void Set(string strValue, int idx) {
			SetBytes(_enc.GetBytes(strValue), idx);
		}

		public void SetBytes(byte[] byteValue, int idx) {
			_table[idx] = byteValue;
		}

		// If element if found returns its index
		// If element is not found then puts it where is the next free slot and returns the addr
		public int SetBytes(byte[] byteValue) {
			int idx = -1;
			for (int i = 0; i < _table.Length; i++) {
				if (_table[i] == null) {
					idx = i;
					break;
				} else if (byteValue != null && _table[i].SequenceEqual(byteValue)) {
					return i;
				}
			}

			if (idx < 0)
				return -1;
			this._table[idx] = byteValue;
			return idx;
		}

		/// <summary>
		/// Returns -1 when the string is absent. Null slots are skipped.
		/// </summary>
		public int GetIndex(string strValue) {
			for (int i = 0; i < _table.Length; i++) {
				String temp;
				temp = _table[i] != null ? Get(i) : null;
				if (temp != null && temp.Equals(strValue)) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A null slot in range reaches GetString with null, while an out-of-range index decodes an
		/// empty array.
		/// </summary>
		public string Get(int iIndex) {
			return _enc.GetString(GetBytes(iIndex));
		}
		public byte[] GetBytes(int iIndex) {
			if (iIndex > -1 && iIndex < this._table.Length) {
				return this._table[iIndex];
			}
			return new byte[0];
		}


		/// <summary>
		/// Layout size is body bytes plus 2 + 4 * capacity, with each slot costing its length plus
		/// the terminator or prefix. For example, 3 slots holding "12" and "345" and one null give
		/// 3 + 4 + 1 = 8 body bytes and 2 + 12 = 14 header bytes, so the buffer is 22 bytes. Only
		/// non-null slots get an offset written, each at its own slot, so a null slot's offset and
		/// the unused tail bytes stay zero.
		/// </summary>
		public virtual void PrepareValue() {
			int total_length = 0;
			for (int i = 0; i < this._table.Length; i++) {
				total_length += (this._table[i] != null) ? this._table[i].Length + getStringAddtionalDataLen() : getStringAddtionalDataLen();
			}

			Byte[] byteValue = new Byte[total_length + (2 + (4 * this._offset.Length))];
			int iIndexData = 0;

			Byte[] byteLen = Common.ObjToBytes(Common.ReverseBytes(this._nr_of_string));
			for (int i = 0; i < byteLen.Length; i++)
				byteValue[iIndexData + i] = byteLen[i];
			iIndexData += byteLen.Length;

			// The first string starts right after the full offset table. Capacity, not the used
			// count, fixes that position.
			uint iDataTable = (uint)(2 + (4 * this._offset.Length));
			for (int j = 0; j < this._offset.Length; j++) {
				if (_table[j] != null) {
					this._offset[j] = Common.ReverseBytes(iDataTable);
					iDataTable += (uint)(this._table[j].Length + getStringAddtionalDataLen());
					Byte[] byteOffset = Common.ObjToBytes(this._offset[j]);
					for (int i = 0; i < byteOffset.Length; i++)
						byteValue[2 + 4 * j + i] = byteOffset[i];
				}
			}

			// Bodies must be written in the same order as the offsets above, or the offsets point
			// at the wrong strings.
			iIndexData = (int)(2 + (4 * this._offset.Length));
			for (int j = 0; j < this._table.Length; j++) {
				if (_table[j] != null) {
					iIndexData = this.SetByteTableFromString(_table[j], byteValue, iIndexData);
				}
			}

			this.PrepareValue(byteValue, iIndexData);
		}
		/// <summary>
		/// A count of 0 clears the slots and keeps their number.
		/// </summary>
		public virtual void PrepareStrListFromValue() {
			this._nr_of_string = Common.GetUshortWithReverseFromByteTable(0, 2, this.Value);
			if (this._nr_of_string == 0) {
				this.Reset();
				return;
			}
			this._offset = new uint[this._nr_of_string];
			this._table = new byte[this._nr_of_string][];
			this.Reset();

			int iOffsetTable = 2;
			for (int i = 0; i < this._nr_of_string; i++) {
				this._offset[i] = Common.GetUIntWithReverseFromByteTable(iOffsetTable + i * 4, 4, this.Value);
			}

			// An offset of 0 points into the header, so an empty slot reads whatever bytes sit
			// there.
			for (int i = 0; i < this._nr_of_string; i++) {
				iOffsetTable = (int)this._offset[i];
				this._table[i] = this.GetBytesFromByteTable(iOffsetTable, this.Value);
			}
		}

		/// <summary>
		/// A start index equal to the length, or no terminator found, gives an empty result.
		/// </summary>
		protected virtual byte[] GetBytesFromByteTable(int iStartIndex, byte[] table) {
			if (table.Length == 0 || iStartIndex > table.Length)
				return new byte[0];

			int iEndIndex = iStartIndex;
			for (int i = iStartIndex; i < table.Length; i++) {
				if (table[i] == (byte)0x00) {
					iEndIndex = i;
					break;
				}
			}

			Byte[] byteString = new Byte[iEndIndex - iStartIndex];
			for (int i = iStartIndex; i < iEndIndex; i++) {
				byteString[i - iStartIndex] = table[i];
			}
			return byteString;
		}
		/// <summary>
		/// Writes the bytes followed by one 0x00 terminator and returns the next write position.
		/// </summary>
		protected virtual int SetByteTableFromString(byte[] byteString, byte[] bytes, int iIndexData) {
			for (int i = 0; i < byteString.Length; i++)
				bytes[iIndexData + i] = byteString[i];
			iIndexData += byteString.Length;
			bytes[iIndexData] = 0x00;
			iIndexData++;
			return iIndexData;
		}

		/// <summary>
		/// Per-string overhead in bytes; it must match what SetByteTableFromString writes.
		/// </summary>
		protected virtual short getStringAddtionalDataLen() {
			return 1;
		}
	}
}
