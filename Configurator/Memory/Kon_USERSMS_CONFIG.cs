/*
 * Defines the phone-and-text index pair types and USERSMS_CONFIG, which keeps a list of those
 * pairs for every event and converts them to and from the parameter's byte value. The layout is a
 * 2-byte event count, then a table of 4-byte offsets with one per event, then for each event a
 * 2-byte pair count followed by 4 bytes per pair. PrepareValue computes the offsets as it writes,
 * and PrepareFromValue follows them to rebuild each event's list. Set and Get edit and read single
 * events in between.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Memory
{
    /// <summary>
    /// String parameter
    /// </summary>
    public class StrParam : Param
    {
        public StrParam()
        {
        }
    }

    /// <summary>
    /// One pair of 16-bit indexes, serialized as two 2-byte fields with the phone index first.
    /// </summary>
    public struct s_pair
    {
        public UInt16 PhoneNumber_idx;
        public UInt16 text_idx;

        public s_pair(UInt16 phoneIdx, UInt16 testIdx)
        {
            PhoneNumber_idx = phoneIdx;
            text_idx = testIdx;

        }
    }

    /// <summary>
    /// This is a class, so Get hands out the stored object itself, and changes made through it
    /// alter what PrepareValue writes.
    /// </summary>
    public class s_phone_text
    {
        public UInt16 nr_of_pairs;
        public s_pair[] pair;

    };
    public class USERSMS_CONFIG : DtaParam
    {
        UInt16 _usNrOfEvents;
        UInt32[] _offset;
        //usage
        //s_phone_text[i].pair[j].PhoneNumber_idx
        //s_phone_text[i].pair[j].text_idx
        s_phone_text[] _phone_text_v;

        #region Constructor
        /// <summary>
        /// parametrul tip nr total de evenimente
        /// nr total de evenimente = phonebook_size = 128
        /// Constructor pentru actualizare parametru de la unitate
        /// </summary>
        /// <param name="usNrOfEvents"></param>
        public USERSMS_CONFIG(UInt16 usNrOfEvents)
            : base(12, false)
        {
            // Event entries start as null here and are filled by PrepareFromValue; the offset
            // table is zeroed and later recomputed by PrepareValue.
            _phone_text_v = new s_phone_text[usNrOfEvents];
            _offset = new UInt32[usNrOfEvents];
            _usNrOfEvents = usNrOfEvents;
            ResetOffset();
        }

        private void ResetOffset()
        {
            //initializare - vois icrementa mai tarziu cu valoarea corespunzatoare
            for (int i = 0; i < _usNrOfEvents; i++)
                _offset[i] = 0;
        }
        
        /// <summary>
        /// Constructor pentru cand avem o lista de perechi (nr tel, index eveniment)
        /// </summary>
        /// <param name="aryPhoneText"></param>
        public USERSMS_CONFIG(List<s_pair>[] aryPhoneText)
            : base(12, false)
        {
            _usNrOfEvents = (UInt16)aryPhoneText.Length;
            _offset = new UInt32[_usNrOfEvents];
            _phone_text_v = new s_phone_text[_usNrOfEvents];

            // Pair lists are copied element by element into new arrays, so later edits to the
            // caller's lists do not reach this object.
            for (int i = 0; i < _usNrOfEvents; i++)
            {
                _offset[i] = 0;
                _phone_text_v[i] = new s_phone_text();
                _phone_text_v[i].nr_of_pairs = (UInt16)(aryPhoneText[i].Count);
                _phone_text_v[i].pair = new s_pair[_phone_text_v[i].nr_of_pairs];
                for (int j = 0; j < aryPhoneText[i].Count; j++)
                {
                    _phone_text_v[i].pair[j] = aryPhoneText[i][j];
                }
            }

        }
        #endregion

        public void Set(System.Collections.ArrayList aryListOfIndex, int iEventIndex)
        {
            // An empty list leaves the event's current pairs untouched rather than clearing them.
            if (aryListOfIndex.Count > 0)
            {
                _phone_text_v[iEventIndex].nr_of_pairs = (UInt16)aryListOfIndex.Count;
                _phone_text_v[iEventIndex].pair = new s_pair[aryListOfIndex.Count];

                for (int i = 0; i < aryListOfIndex.Count; i++)
                {
                    s_pair sPair = (s_pair)aryListOfIndex[i];
                    _phone_text_v[iEventIndex].pair[i].PhoneNumber_idx = sPair.PhoneNumber_idx;
                    _phone_text_v[iEventIndex].pair[i].text_idx = sPair.text_idx;
                }
            }
        }

        /// <summary>
        /// Returns s_phone_text array for event
        /// </summary>
        /// <param name="iEventIdx"></param>
        /// <returns></returns>
        public s_phone_text Get(int iEventIdx)
        {
            // An index at or past the end returns null; a negative index throws
            // IndexOutOfRangeException.
            if (iEventIdx < _phone_text_v.Length)
            {
                return _phone_text_v[iEventIdx];
            }
            else
            {
                return null;
            }
        }

        public int Count
        {
            get
            {
                return _phone_text_v.Length;
            }
        }


        public void PrepareValue()
        {
            // Each event block takes 2 bytes plus 4 per pair, and the buffer adds the 2-byte event
            // count and 4 bytes per offset. Two events with 1 and 0 pairs give 8 + 2 + 8 = 18
            // bytes.
            int iTotalSize = 0;
            for (int i = 0; i < _phone_text_v.Length; i++)
            {
                iTotalSize += 2 + _phone_text_v[i].nr_of_pairs * 4;
            }
            Byte[] bDtaTotal = new Byte[iTotalSize + 2 + _offset.Length * 4];
            int size = 0;

            //add size header
            Byte[] bSize = Common.ObjToBytes(Common.ReverseBytes(_usNrOfEvents));
            for (int i = 0; i < bSize.Length; i++)
                bDtaTotal[size + i] = bSize[i];
            size += bSize.Length;

            //add offsets
            int iOffset = 2 + (_offset.Length * 4);
            // Offsets count from the start of the buffer. The first block follows the header and
            // offset table at 2 + 4n, and each later block is moved on by the previous block's 2 +
            // 4 × pairs; in the example above the offsets are 10 and 16.
            for (int j = 0; j < _offset.Length; j++)
            {
                // The stored offset already holds the result of ReverseBytes, so _offset keeps the
                // written form rather than the numeric position until PrepareFromValue reads it
                // back.
                _offset[j] = (UInt32)Common.ReverseBytes(iOffset);
                iOffset += _phone_text_v[j].nr_of_pairs * 4 + 2;
                Byte[] bOffset = Common.ObjToBytes(_offset[j]);
                for (int i = 0; i < bOffset.Length; i++)
                    bDtaTotal[size + i] = bOffset[i];
                size += bOffset.Length;
            }

            Int32 lengthObj;
            //add pairs
            for (int a = 0; a < _phone_text_v.Length; a++)
            {
                // Marshal.SizeOf of a UInt16 is 2, so each count and each index takes two bytes in
                // the buffer.
                lengthObj = Marshal.SizeOf(_phone_text_v[a].nr_of_pairs);
                Byte[] b = Common.ObjToBytes(Common.ReverseBytes(_phone_text_v[a].nr_of_pairs));
                Common.Copy(b, bDtaTotal, size, lengthObj);
                size += lengthObj;

                for (int x = 0; x < _phone_text_v[a].nr_of_pairs; x++)
                {
                    lengthObj = Marshal.SizeOf(_phone_text_v[a].pair[x].PhoneNumber_idx);
                    b = Common.ObjToBytes(Common.ReverseBytes(_phone_text_v[a].pair[x].PhoneNumber_idx));
                    Common.Copy(b, bDtaTotal, size, lengthObj);
                    size += lengthObj;
                    lengthObj = Marshal.SizeOf(_phone_text_v[a].pair[x].text_idx);

                    b = Common.ObjToBytes(Common.ReverseBytes(_phone_text_v[a].pair[x].text_idx));
                    Common.Copy(b, bDtaTotal, size, lengthObj);
                    size += lengthObj;
                }
            }

            PrepareValue(bDtaTotal, bDtaTotal.Length);
        }

        public void PrepareFromValue()
        {
            _usNrOfEvents = Common.GetUshortWithReverseFromByteTable(0, 2, Value);
            // With no events the method returns before replacing the arrays, so the earlier
            // contents stay.
            if (_usNrOfEvents == 0)
            {
                /*nu e nici un eveniment programat*/
                return;
            }
            _offset = new UInt32[_usNrOfEvents];
            _phone_text_v = new s_phone_text[_usNrOfEvents];

            int iPos = 2;
            for (int i = 0; i < _usNrOfEvents; i++)
            {
                _offset[i] = Common.GetUIntWithReverseFromByteTable(iPos + i * 4, 4, Value);
            }

            iPos = 0;
            for (int i = 0; i < _usNrOfEvents; i++)
            {
                // Each block is read at its stored offset, not at a running position, so the
                // blocks need not be contiguous.
                iPos = (int)_offset[i];
                _phone_text_v[i] = new s_phone_text();
                _phone_text_v[i].nr_of_pairs = Common.GetUshortWithReverseFromByteTable(iPos, 2, Value);
                // An event with zero pairs keeps a null pair array.
                if (_phone_text_v[i].nr_of_pairs > 0)
                {
                    _phone_text_v[i].pair = new s_pair[_phone_text_v[i].nr_of_pairs];
                    for (int j = 0; j < _phone_text_v[i].pair.Length; j++)
                    {
                        _phone_text_v[i].pair[j].PhoneNumber_idx = Common.GetUshortWithReverseFromByteTable(iPos + 2 + j * 4, 2, Value);
                        _phone_text_v[i].pair[j].text_idx = Common.GetUshortWithReverseFromByteTable(iPos + 2 + 2 + j * 4, 2, Value);
                    }
                }
            }
        }
    }
}
