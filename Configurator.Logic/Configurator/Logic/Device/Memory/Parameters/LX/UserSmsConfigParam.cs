/*
 * Holds, for each event slot, a list of pairs of a phone number index and a text index, and
 * converts it to and from the parameter stored at index 12. The layout is a 2-byte event count and
 * one 4-byte offset per event, measured from the start of the value. Then comes one block per
 * event: a 2-byte pair count followed by 4 bytes per pair, phone index first, then text index. All
 * numbers pass through Functions.ReverseBytes. Slots are filled by the list constructor, by Set or
 * by PrepareFromValue, and PrepareValue needs every slot to hold an s_phone_text.
 */
using System;
using Configurator.Logic.Device.Memory;
using System.Collections;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Collections.Generic;
using Configurator.Logic.Common;
using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class UserSmsConfigParam : DtaParam
    {
        /// <summary>
        /// Event count written to the header; PrepareValue takes the number of offsets and blocks
        /// from the array lengths instead.
        /// </summary>
        private UInt16 _usNrOfEvents;
        private UInt32[] _offset;// usNrOfEvents = 0...n
        private s_phone_text[] _phone_text;   // for all events has got own structure; usNrOfEvents

        /// nr_of_pairs... table phone_text[x].t_p_pair[] lengh x
        public UserSmsConfigParam(UInt16 usNrOfEvents)
            : base(12)
        {
            // The elements stay null after this constructor, so PrepareValue throws until
            // every slot has been filled.
            _phone_text = new s_phone_text[usNrOfEvents];
            _offset = new UInt32[usNrOfEvents];
            _usNrOfEvents = usNrOfEvents;
            ResetOffset();
        }

        private void ResetOffset()
        {
            for (int i = 0; i < _usNrOfEvents; i++)
            {
                _offset[i] = 0;
            }
        }

        /// <summary>
        /// Creates one slot per list, in array order, each holding the list's pairs; a list may be
        /// empty.
        /// </summary>
        public UserSmsConfigParam(List<PhoneNumberWithTextPair>[] aryPhoneText)
            : base(12)
        {
            _usNrOfEvents = (UInt16)(aryPhoneText.Length);
            _offset = new UInt32[_usNrOfEvents];
            _phone_text = new s_phone_text[_usNrOfEvents];

            for (int event_i = 0; event_i < _usNrOfEvents; event_i++)// initialize
            {
                _offset[event_i] = 0;
                _phone_text[event_i] = new s_phone_text();
                _phone_text[event_i].nr_of_pairs = (UInt16)aryPhoneText[event_i].Count;
                _phone_text[event_i].pair = new PhoneNumberWithTextPair[_phone_text[event_i].nr_of_pairs];

                for (int pair_i = 0; pair_i < aryPhoneText[event_i].Count; pair_i++)
                {
                    _phone_text[event_i].pair[pair_i] = aryPhoneText[event_i][pair_i];
                }
            }
        }

        /// <summary>
        /// An empty list changes nothing and leaves the slot as it was, possibly null; otherwise
        /// the slot is created if needed and its pairs are replaced from the list items, which must
        /// be PhoneNumberWithTextPair.
        /// </summary>
        public void Set(ArrayList aryListOfIndex, int iEventIndex)
        {
            if (aryListOfIndex.Count > 0)
            {
                if (_phone_text[iEventIndex] == null)
                    _phone_text[iEventIndex] = new s_phone_text();
                _phone_text[iEventIndex].nr_of_pairs = (UInt16)aryListOfIndex.Count;
                _phone_text[iEventIndex].pair = new PhoneNumberWithTextPair[aryListOfIndex.Count];
                for (int i = 0; i < aryListOfIndex.Count; i++)
                {
                    PhoneNumberWithTextPair pair = (PhoneNumberWithTextPair)aryListOfIndex[i];
                    _phone_text[iEventIndex].pair[i].PhoneNumberIndex = pair.PhoneNumberIndex;
                    _phone_text[iEventIndex].pair[i].TextIndex = pair.TextIndex;
                }
            }
        }

        /// <summary>
        /// Indexes at or past the end return null; a negative index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public s_phone_text Get(int iEventIdx)
        {
            if (iEventIdx < _phone_text.Length)
                return _phone_text[iEventIdx];
            else
                return null;
        }

        public int Count
        {
            get { return _phone_text.Length; }
        }

        public void PrepareValue()
        {
            int iSize = 0;//uint16 size + num of pairs  in bytes
            for (int i = 0; i < _phone_text.Length; i++)
            {
                iSize += 2 + (_phone_text[i].nr_of_pairs * 4);
            }

            // Example: two events with 1 and 0 pairs need 6 + 2 = 8 bytes of blocks plus 2 + 8 of
            // header, 18 bytes in all.
            byte[] byteTable = new byte[iSize + 2 + 4 * _offset.Length];  // bytetable size, offset


            int iIndex = 0;
            byte[] value = Functions.ObjToBytes(Functions.ReverseBytes(_usNrOfEvents));
            for (int i = 0; i < value.Length; i++)
            {
                byteTable[iIndex + i] = value[i]; // first 2byte in tUserSmsConfig is number of stored local events
            }
            iIndex += value.Length;

            // For that example the offsets come out as 10 for event 0 and 16 for event 1.
            int index = 2 + 4 * _offset.Length;  // first table in struct start offset

            for (int i = 0; i < _offset.Length; i++)  // fill offset 
            {
                // The int is reversed as 4 bytes before the cast, giving the offset's stored form.
                _offset[i] = (uint)Functions.ReverseBytes(index);
                //nr_of_pair * 4 = size of table with all pairs in one index structure  
                //2 = phone_text content copy
                index += (_phone_text[i].nr_of_pairs * 4) + 2;
                byte[] p = Functions.ObjToBytes(_offset[i]);
                for (int p_byte_i = 0; p_byte_i < p.Length; p_byte_i++)
                    byteTable[iIndex + p_byte_i] = p[p_byte_i];
                iIndex += p.Length;
            }

            int uint16Size = 0;
            for (int i = 0; i < _phone_text.Length; i++)
            {
                // Marshal.SizeOf on a UInt16 value is 2, so each count and index takes 2 bytes,
                // matching the sizes used above.
                uint16Size = System.Runtime.InteropServices.Marshal.SizeOf(_phone_text[i].nr_of_pairs);
                Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(_phone_text[i].nr_of_pairs)), byteTable, iIndex, uint16Size);
                iIndex += uint16Size;
                for (int j = 0; j < _phone_text[i].nr_of_pairs; j++)
                {
                    uint16Size = System.Runtime.InteropServices.Marshal.SizeOf(_phone_text[i].pair[j].PhoneNumberIndex);
                    Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(_phone_text[i].pair[j].PhoneNumberIndex)), byteTable, iIndex, uint16Size);
                    iIndex += uint16Size;

                    uint16Size = System.Runtime.InteropServices.Marshal.SizeOf(_phone_text[i].pair[j].TextIndex);
                    Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(_phone_text[i].pair[j].TextIndex)), byteTable, iIndex, uint16Size);
                    iIndex += uint16Size;
                }
            }
            PrepareValue(byteTable, byteTable.Length);
        }

        public void PrepareFromValue()
        {
            // A count of 0 returns before touching the arrays, which keep their previous contents.
            _usNrOfEvents = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);

            if (_usNrOfEvents == 0)
                return;// no events

            _offset = new uint[_usNrOfEvents];
            _phone_text = new s_phone_text[_usNrOfEvents];


            int iIndex = 2;

            // Offset i is read from byte 2 + 4i, where PrepareValue wrote it.
            for (int i = 0; i < _usNrOfEvents; i++)
                _offset[i] = Functions.GetUIntWithReverseFromByteTable(iIndex + i * 4, 4, Value);

            iIndex = 0;
            for (int i = 0; i < _usNrOfEvents; i++)
            {
                iIndex = (int)_offset[i];
                _phone_text[i] = new s_phone_text();
                // Each block is found through its offset-table entry, not by a running position.
                _phone_text[i].nr_of_pairs = Functions.GetUshortWithReverseFromByteTable(iIndex, 2, Value);
                // An event with no pairs keeps a null pair array, which PrepareValue never reads
                // because the pair count is 0.
                if (_phone_text[i].nr_of_pairs > 0)
                {
                    _phone_text[i].pair = new PhoneNumberWithTextPair[_phone_text[i].nr_of_pairs];
                    for (int j = 0; j < _phone_text[i].pair.Length; j++)
                    {
                        // Pair j's phone index sits at offset + 2 + 4j, and its text index 2 bytes
                        // after that.
                        _phone_text[i].pair[j].PhoneNumberIndex = Functions.GetUshortWithReverseFromByteTable(iIndex + 2 + j * 4, 2, Value);
                        _phone_text[i].pair[j].TextIndex = Functions.GetUshortWithReverseFromByteTable(iIndex + 2 + 2 +j * 4, 2, Value);
                    }
                }
            }
        }
    }
}
