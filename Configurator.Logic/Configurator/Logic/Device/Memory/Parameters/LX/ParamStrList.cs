/*
 * Encodes a fixed-size list of byte strings into one parameter value and decodes it back. The
 * layout is a 2-byte string count, then one 4-byte offset per string measured from the start of
 * the value, then the strings in slot order. Count and offsets go through Functions.ReverseBytes.
 * Offsets leave getStringAddtionalDataLen bytes after each string, and SetByteTableFromString
 * writes one 0 terminator there. Strings are held as encoded bytes in _table, filled by the
 * constructors or Set calls, encoded by PrepareValue and rebuilt from Value by
 * PrepareStrListFromValue. ByteArraysListParam reads the same layout but cuts each entry at the
 * next offset instead of at a 0 byte.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Configurator.Devices.Events;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class StrListParam : DtaParam
    {
        /// <summary>
        /// Number of slots; after PrepareStrListFromValue it is the count read from Value.
        /// </summary>
        public ushort _nr_of_string;
        /// <summary>
        /// After PrepareValue each entry holds the byte-reversed offset as written; after
        /// PrepareStrListFromValue it holds the plain offset read back.
        /// </summary>
        public UInt32[] _offset;
        public byte[][] _table;

        /// <summary>
        /// Field initializers run before the constructor bodies, so UTF-8 is ready when the
        /// collection constructors encode their items.
        /// </summary>
        protected Encoding _enc = Encoding.UTF8;

        public StrListParam(UInt16 usListSize, int iIndex)
            : base(iIndex)
        {
            _nr_of_string = usListSize;
            _offset = new uint[usListSize];
            _table = new byte[usListSize][];
            // Starts with every slot null, which PrepareValue writes as an empty string.
            Reset();
        }

        /// <summary>
        /// Encodes each item's ToString() as UTF-8, one slot per item; a null item throws
        /// NullReferenceException.
        /// </summary>
        public StrListParam(ArrayList aryStrings, int iIndex)
            : base(iIndex)
        {
            _nr_of_string = (UInt16)aryStrings.Count;
            _offset = new uint[_nr_of_string];
            _table = new byte[_nr_of_string][];
            for (int i = 0; i < _nr_of_string; i++)
                _table[i] = _enc.GetBytes(aryStrings[i].ToString());
        }

        /// <summary>
        /// Same as the ArrayList form, but slots follow the collection's enumeration order.
        /// </summary>
        public StrListParam(ICollection aryStrings, int iIndex)
            : base(iIndex)
        {
            _nr_of_string = (UInt16)aryStrings.Count;
            _offset = new uint[_nr_of_string];
            _table = new byte[_nr_of_string][];
            int i = 0;
            foreach (object o in aryStrings)
                _table[i++] = _enc.GetBytes(o.ToString());
        }

        protected void Reset()
        {
            for (int i = 0; i < _table.Length; i++)
            {
                _offset[i] = 0;
                _table[i] = null;
            }
        }

        public int GetSize() { return _nr_of_string; }

        public int Set(String strValue)
        {
            return SetBytes(_enc.GetBytes(strValue));
        }

        public void Set(string strValue, int idx)
        {
            SetBytes(_enc.GetBytes(strValue), idx);
        }

        public void SetBytes(byte[] byteValue, int idx)
        {
            _table[idx] = byteValue;
        }

        /// <summary>
        /// Stores the bytes in the first empty slot and returns its index; if a slot before it
        /// holds this same array object, that slot's index is returned and nothing is stored.
        /// </summary>
        public int SetBytes(byte[] byteValue)
        {
            int idx = 0;
            for (int i = 0; i < _table.Length; ++i)
            {
                if (_table[i] == null)
                {
                    idx = i; break;
                }
                else if (_table[i].Equals(byteValue))
                {
                    return i;  // String already exists in table
                }
            }
            _table[idx] = byteValue;
            return idx;
        }


        // returns 0-based index of the string in list, -1 if not found
        public int GetIndex(string strValue)
        {
            // Decodes each filled slot and compares ordinally; the first match wins, so a later
            // duplicate is never reported.
            for (int i = 0; i < _table.Length; ++i)
            {
                if (_table[i] != null)
                {
                    String cur = Get(i);
                    if ((cur != null) && cur.Equals(strValue))
                    {
                        return i;  // String already exists in table
                    }
                }
            }
            return -1;    // Error
        }

    //    get return convert from 0-based to string
        public string Get(int iIndex)
        {
            return _enc.GetString(GetBytes(iIndex));
        }

        /// <summary>
        /// Out-of-range indexes give an empty array; an in-range slot is returned as stored, the
        /// array itself.
        /// </summary>
        public byte[] GetBytes(int iIndex)
        {
            if (iIndex > -1 && iIndex < _table.Length)
            {
                return _table[iIndex];
            }
            else
            {
                return new byte[0];
            }
        }


        public virtual void PrepareValue()
        {
            // Null slots count the additional data length and are written as empty strings.
            // Only iIndex, the written length, is passed on.
            int all_string_len = 0;
            for (int i = 0; i < _table.Length; i++)
                if (_table[i] != null)
                    all_string_len += _table[i].Length + getStringAddtionalDataLen();
                else
                    all_string_len += getStringAddtionalDataLen();

            // Total size is 2 for the count, 4 per offset, plus the string area; e.g. "ab" and "c"
            // give 2 + 8 + 3 + 2 = 15 bytes.
            byte[] byteTable = new byte[all_string_len + 2 + 4 * _offset.Length];  // bytetable size, offset

            int iIndex = 0;
            byte[] value = Functions.ObjToBytes(Functions.ReverseBytes(_nr_of_string));
            for (int i = 0; i < value.Length; i++)
            {
                byteTable[iIndex + i] = value[i]; // first bytes in ParamStrList are number of stored strings
            }
            iIndex += value.Length;

            // Offsets count from the start of the value, so the first string begins right after
            // the header, at 10 for two slots; with "ab" and "c" the offsets are 10 and 13.
            uint offset = 2 + 4 * (uint)_offset.Length;  // first string start offset

            for (int i = 0; i < _offset.Length; i++)  // fill offsets
            {
                // Null slots get an offset entry too and are stored as empty strings, so the
                // entries match the count field.
                _offset[i] = Functions.ReverseBytes(offset);
                offset += (uint)((_table[i] != null ? _table[i].Length : 0) + getStringAddtionalDataLen());
                byte[] p = Functions.ObjToBytes(_offset[i]);
                for (int p_byte_i = 0; p_byte_i < p.Length; p_byte_i++)
                    byteTable[iIndex + p_byte_i] = p[p_byte_i];
                iIndex += p.Length;
            }

            for (int i = 0; i < _table.Length; i++)
            {
                // Each call returns the index just after the terminator it wrote, which chains the
                // strings in slot order.
                iIndex = SetByteTableFromString(_table[i] ?? new byte[0], byteTable, iIndex);
            }
            // Passes iIndex, the written length.
            PrepareValue(byteTable, iIndex);
        }


        //    helper function called mostly from after get
        public virtual void PrepareStrListFromValue()
        {
            int offset = 0;
            // A count of 0 returns at once, leaving _table and _offset as they were while the
            // count now reads 0.
            _nr_of_string = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);
            if (_nr_of_string == 0)
                return;
            _offset = new uint[_nr_of_string];
            _table = new byte[_nr_of_string][];
            Reset();
            offset = 2;

            for (int i = 0; i < _nr_of_string; i++)
                _offset[i] = Functions.GetUIntWithReverseFromByteTable(offset + i * 4, 4, Value);

            for (int i = 0; i < _nr_of_string; i++)
            {
                offset = (int)_offset[i];
                // Each string is read from its stored offset up to the next 0 byte.
                _table[i] = GetBytesFromByteTable(offset, Value);
            }
        }

        protected virtual byte[] GetBytesFromByteTable(int iStartIndex, byte[] table)
        {   // table[iStartIndex] .. next 0
            // A start equal to the length yields an empty array, and so does a start with no 0
            // byte after it, because iEndIndex then stays at the start.
            if (table.Length == 0 || iStartIndex > table.Length)
                return new byte[0];

            int iEndIndex = iStartIndex;

            for (int i = iStartIndex; i < table.Length; i++)
            {   // search for string terminator
                if (table[i] == 0)
                {
                    iEndIndex = i;
                    break;
                }
            }

            byte[] retBytes = new byte[iEndIndex - iStartIndex];

            for (int i = iStartIndex; i < iEndIndex; i++)
            {
                retBytes[i - iStartIndex] = table[i];
            }
            return retBytes;
        }


        /// <summary>
        /// Copies the bytes, writes one 0 after them and returns the next free index; the caller
        /// must have sized the buffer to hold both.
        /// </summary>
        protected virtual int SetByteTableFromString(byte[] byteString, byte[] bytes, int iIndexData)
        {
            for (int i = 0; i < byteString.Length; i++)
            {
                bytes[iIndexData + i] = byteString[i];
            }
            iIndexData += byteString.Length;
            bytes[iIndexData] = 0; // terminator
            iIndexData++;

            return iIndexData;
        }

        //implementovat v rozsirujicich classach
        protected virtual Int16 getStringAddtionalDataLen()
        {
            return 1; //terminator 0
        }
    }
    /// <summary>
    /// Reads the StrListParam layout without terminators: each entry runs from its offset to the
    /// next entry's offset, and the last one runs to the end of Value, so 0 bytes inside an entry
    /// are kept.
    /// </summary>
    public class ByteArraysListParam : StrListParam
    {
        public ByteArraysListParam(ushort usListSize, int iIndex) : base(usListSize, iIndex)
        {
        }

        public override void PrepareStrListFromValue()
        {
            int offset = 0;
            _nr_of_string = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);
            if (_nr_of_string == 0)
                return;
            _offset = new uint[_nr_of_string];
            _table = new byte[_nr_of_string][];
            Reset();
            offset = 2;

            for (int i = 0; i < _nr_of_string; i++)
                _offset[i] = Functions.GetUIntWithReverseFromByteTable(offset + i * 4, 4, Value);

            for (int i = 0; i < _nr_of_string; i++)
            {
                offset = (int)_offset[i];
                // E.g. offsets 10 and 13 in a 15-byte value give entry 0 bytes 10 to 12 and entry
                // 1 bytes 13 to 14.
                int iEndIndex = i + 1 < _nr_of_string ? (int)_offset[i + 1] : Value.Length;
                _table[i] = GetBytesFromByteTable(offset, iEndIndex, Value);
            }
        }
        protected virtual byte[] GetBytesFromByteTable(int iStartIndex, int iEndIndex, byte[] table)
        {   // table[iStartIndex] .. table[iEndIndex - 1]
            if (table.Length == 0 || iStartIndex > table.Length)
                return new byte[0];

            byte[] retBytes = new byte[iEndIndex - iStartIndex];

            for (int i = iStartIndex; i < iEndIndex; i++)
            {
                retBytes[i - iStartIndex] = table[i];
            }
            return retBytes;
        }
    }
}
