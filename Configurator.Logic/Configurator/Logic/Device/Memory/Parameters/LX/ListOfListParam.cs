/*
 * Serialises an array of s_list_elem entries, each itself a table of fixed-size entries, into one
 * byte buffer, and parses it back. The layout is a two-byte element count, then one four-byte
 * offset per element, then the elements' bytes in order. PrepareValue builds this layout.
 * PrepareFromValue reads it and skips any element whose offset or declared size does not fit the
 * buffer.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class ListOfListParam : DtaParam
    {
        /// <summary>
        /// Null when the constructor got a size of zero or less, or after PrepareFromValue found no
        /// data. getNumberOfElems treats null as zero.
        /// </summary>
        private s_list_elem[] _elems;


        public int getNumberOfElems(){
            if(_elems != null)
                return _elems.Length;
            return 0;
        }

        public s_list_elem getElem(int idx)
        {
            // There is no bounds or null check: an index past the array, or a call while _elems is
            // null, throws.
            return _elems[idx];
        }

        public void setElem(int idx, s_list_elem elem)
        {
            _elems[idx] = elem;
        }

        /// <summary>
        /// A size of zero or less leaves _elems null rather than an empty array.
        /// </summary>
        public ListOfListParam(int size, int idx) : base(idx, false)
        {
            if (size > 0)
            {
                _elems = new s_list_elem[size];
            }
        }

        // ************************************

        public void PrepareValue()
        {
            // For example, two elements writing 10 and 6 bytes give 2 + 8 + 16 = 26 bytes.
            int size = 2 + getNumberOfElems() * 4;// 2 bytes of dumber of table size + n*4 bytes of pointers to elems

            if (getNumberOfElems() > 0)
            {
                foreach (s_list_elem elem in _elems)
                {
                    size += elem.getBytesSizeForWrite();
                }
            }

            byte[] bytes = new byte[size];

            int iDataIndex = 0;
            int iTempSize;

            // 1) Write the size of list
            byte[] temp = Functions.ObjToBytes(Functions.ReverseBytes((ushort)getNumberOfElems()));
            Functions.Copy(temp, bytes, iDataIndex, temp.Length);
            iDataIndex += temp.Length;

            // Offsets are absolute. iDataIndex (2 plus the data written so far) plus this header
            // part gives each element's start, so with 2 elements the first offset is 2 + 8 = 10
            // and the second is 10 plus the first element's size.
            int iDataSectionOffset = getNumberOfElems() * 4;

            // 2) Spread elems - first write offsets into data 
            for (int i = 0; i < getNumberOfElems(); i++)
            {
                temp = Functions.ObjToBytes(
                    Functions.ReverseBytes((UInt32)(iDataIndex + iDataSectionOffset)));// write absolute offset of this element

                // Offset slot i sits at byte 2 + 4·i, right after the count.
                Functions.Copy(temp, bytes, i * 4 + 2, temp.Length);
            
                // then add the data into bytes
                s_list_elem elem = getElem(i);
                Array.Copy(elem.getBytesForWrite(), 0, bytes, iDataIndex + iDataSectionOffset,
                    elem.getBytesSizeForWrite());

                iDataIndex += elem.getBytesSizeForWrite();
            }

            PrepareValue(bytes, bytes.Length);
        }

        public void PrepareFromValue()
        {
            // Drops any previous elements first, so a short or empty Value leaves the list empty
            // rather than stale.
            _elems = null;

            // A Value of six bytes or fewer yields no elements at all.
            if (Value.Length > 6) // EMPTY REQUEST
            {
                ushort size = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);

                if (size > 0)
                {
                    _elems = new s_list_elem[size];

                    for (int i = 0; i < size; i++)
                    {
                        // Stops once offset slot i would run past the buffer, and the remaining
                        // elements stay unset.
                        if (2 + 4 * i + 4 > Value.Length)
                            break;

                        UInt32 posInVal = Functions.GetUIntWithReverseFromByteTable(2+4*i, 4, Value);

                        // A zero offset, or one that does not lie more than four bytes before the
                        // end, leaves that element unset, since the entry count and entry size
                        // take four bytes.
                        if (posInVal != 0 && posInVal < Value.Length - 4)
                        {
                            ushort nofEntries = Functions.GetUshortWithReverseFromByteTable((int)posInVal, 2, Value);
                            ushort entrySize = Functions.GetUshortWithReverseFromByteTable((int)posInVal + 2, 2, Value);

                            // Long arithmetic keeps count × size from overflowing. For example,
                            // offset 10 with 3 entries of 4 bytes needs 10 + 4 + 12 = 26 bytes of
                            // Value.
                            if ((long)posInVal + 2 + 2 + (long)nofEntries * entrySize <= Value.Length)
                            {
                                _elems[i] = new s_list_elem(nofEntries, entrySize);

                                for (int j = 0; j < nofEntries; j++)
                                {
                                    byte[] elem = new byte[entrySize];

                                    // Entry j starts after the four-byte header, at offset + 4 +
                                    // j·entrySize.
                                    Array.Copy(Value, posInVal + 2 + 2 + j * entrySize, elem, 0, entrySize);

                                    _elems[i].Set(j, elem);
                                }
                            }
                        }
                    }
                }
            }
        }


    }
}
