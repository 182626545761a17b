/*
 * Holds one list of pairs of a phone number index and a text index under parameter index 33, and
 * converts it to and from the stored bytes. The layout is a 2-byte pair count followed by 4 bytes
 * per pair, phone index first, then text index, each through Functions.ReverseBytes. Set and
 * PrepareFromValue fill the list, and PrepareValue encodes it.
 */
using System;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Collections.Generic;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class UserTestSmsConfigParam : DtaParam
    {
        private s_phone_text _phone_text;

        /// nr_of_pairs... table phone_text[x].t_p_pair[] lengh x
        public UserTestSmsConfigParam()
            : base(33)
        {
            // Starts with no pairs, so PrepareValue writes just the 2-byte count until Set or
            // PrepareFromValue adds some.
            _phone_text = new s_phone_text();
            _phone_text.nr_of_pairs = 0;
        }

     
        /// <summary>
        /// An empty list is ignored and the previous pairs stay; otherwise the pairs are replaced
        /// with the list's phone and text indexes.
        /// </summary>
        public void Set(List<PhoneNumberWithTextPair> aryListOfIndex)
        {
            if (aryListOfIndex.Count > 0)
            {
                _phone_text.nr_of_pairs = (UInt16)aryListOfIndex.Count;
                _phone_text.pair = new PhoneNumberWithTextPair[aryListOfIndex.Count];

                for (int i = 0; i < aryListOfIndex.Count; i++)
                {
                    PhoneNumberWithTextPair pair = aryListOfIndex[i];
                    _phone_text.pair[i].PhoneNumberIndex = pair.PhoneNumberIndex;
                    _phone_text.pair[i].TextIndex = pair.TextIndex;
                }
            }
        }

        /// <summary>
        /// Returns the held object itself, so changes made through it reach the next PrepareValue.
        /// </summary>
        public s_phone_text Get()
        {
            return _phone_text;
        }

       

        public void PrepareValue()
        {
            byte[] byteTable = new byte[2 + 4 * _phone_text.nr_of_pairs];  // pair count, pairs

            // Copies the first 2 bytes of the encoded count to the start of the buffer.
            Array.Copy(Functions.ObjToBytes(Functions.ReverseBytes(_phone_text.nr_of_pairs)), byteTable, 2);

            for (int eventPhone = 0; eventPhone < _phone_text.nr_of_pairs; eventPhone++)
            {
                // Pair n fills bytes 2 + 4n and 4 + 4n; e.g. pair 1 uses bytes 6 and 8.
                Array.Copy(Functions.ObjToBytes(Functions.ReverseBytes(_phone_text.pair[eventPhone].PhoneNumberIndex)), 0, byteTable, 2 + eventPhone * 4, 2);
                Array.Copy(Functions.ObjToBytes(Functions.ReverseBytes(_phone_text.pair[eventPhone].TextIndex)), 0, byteTable, 2 + eventPhone * 4 + 2, 2);
            }

            PrepareValue(byteTable, byteTable.Length);
        }

        public void PrepareFromValue()
        {
            UInt16 numOfPair = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);

            // A zero count keeps the current pairs rather than clearing them.
            if (numOfPair == 0)
                return;// no pairs

            _phone_text = new s_phone_text();
            _phone_text.nr_of_pairs = numOfPair;
            _phone_text.pair = new PhoneNumberWithTextPair[_phone_text.nr_of_pairs];

            for (int i = 0; i < _phone_text.nr_of_pairs; i++)
            {
                _phone_text.pair[i].PhoneNumberIndex = Functions.GetUshortWithReverseFromByteTable(2 + i * 4, 2, Value);
                _phone_text.pair[i].TextIndex = Functions.GetUshortWithReverseFromByteTable(4 + i * 4, 2, Value);
            }
        }
    }
}
