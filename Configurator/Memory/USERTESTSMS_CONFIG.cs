/*
 * Keeps a single list of phone and text index pairs and converts it to and from the parameter's
 * byte value. The layout is a 2-byte pair count followed by 4 bytes per pair. Set replaces the
 * list, Get returns the stored object, and PrepareValue and PrepareFromValue write and read the
 * same layout.
 */
using System;
using System.Collections.Generic;


namespace Memory
{
    public class USERTESTSMS_CONFIG : DtaParam
    {     
        s_phone_text _phone_text;       
        public USERTESTSMS_CONFIG()
            : base(33, false)
        {
            // A new object starts with zero pairs and a null pair array; PrepareValue then writes
            // only the 2-byte count and never touches the array.
            _phone_text = new s_phone_text();
            _phone_text.nr_of_pairs = 0;      

        }

        /// <summary>
        /// An empty list clears the earlier pairs; the cast of each element is redundant since the
        /// list is typed.
        /// </summary>
        public void Set(List<s_pair> aryListOfIndex)
        {
            if (aryListOfIndex.Count > 0)
            {
                _phone_text.nr_of_pairs = (UInt16)aryListOfIndex.Count;
                _phone_text.pair = new s_pair[aryListOfIndex.Count];

                for (int i = 0; i < aryListOfIndex.Count; i++)
                {
                    s_pair sPair = (s_pair)aryListOfIndex[i];
                    _phone_text.pair[i].PhoneNumber_idx = sPair.PhoneNumber_idx;
                    _phone_text.pair[i].text_idx = sPair.text_idx;
                }
            }
            else
            {
                _phone_text.nr_of_pairs = 0;
                _phone_text.pair = new s_pair[0];
            }
        }

        /// <summary>
        /// Returns s_phone_text
        /// </summary>
        /// <returns></returns>
        public s_phone_text Get()
        {
            // The stored object itself is returned, so changes made through it alter what
            // PrepareValue writes.
            return _phone_text;
        }

        public void PrepareValue()
        {
            int iTotalSize = 0;
            iTotalSize += 2 + _phone_text.nr_of_pairs * 4;

            Byte[] bDtaTotal = new Byte[iTotalSize];

            //add size header
            Byte[] bSize = Common.ObjToBytes(Common.ReverseBytes(_phone_text.nr_of_pairs));
            Array.Copy(bSize, bDtaTotal, bSize.Length);

            //add pairs
            for (int i = 0; i < _phone_text.nr_of_pairs; i++)
            {
                // Pair i takes bytes 2 + 4i and 4 + 4i; with 2 pairs the buffer is 10 bytes and
                // the second pair starts at byte 6.
                Array.Copy(Common.ObjToBytes(Common.ReverseBytes(_phone_text.pair[i].PhoneNumber_idx)), 0, bDtaTotal, (bSize.Length) + i * 4, 2);
                Array.Copy(Common.ObjToBytes(Common.ReverseBytes(_phone_text.pair[i].text_idx)), 0, bDtaTotal, (bSize.Length) + i * 4 + 2, 2);
            }

            PrepareValue(bDtaTotal, bDtaTotal.Length);
        }

        public void PrepareFromValue()
        {
            UInt16 usNrOfSimsAndText = Common.GetUshortWithReverseFromByteTable(0, 2, Value);
            // A zero count returns before replacing the stored pairs, so the earlier list stays.
            if (usNrOfSimsAndText == 0)
            {
                /*nu e nici un test programat*/
                return;
            }
            _phone_text = new s_phone_text();
            _phone_text.nr_of_pairs = usNrOfSimsAndText;
            _phone_text.pair = new s_pair[_phone_text.nr_of_pairs];
            for (int i = 0; i < _phone_text.nr_of_pairs; i++)
            {
                _phone_text.pair[i].PhoneNumber_idx = Common.GetUshortWithReverseFromByteTable(0 + 2 + i * 4, 2, Value);
                _phone_text.pair[i].text_idx = Common.GetUshortWithReverseFromByteTable(0 + 2 + 2 + i * 4, 2, Value);
            }


        }

    }
}
