/*
 * Holds a list of pairs of source and destination indexes under parameter index 16, and converts
 * it to and from the stored bytes. The layout is a 2-byte pair count followed by 4 bytes per pair,
 * source first and destination second, each value passed through Functions.ReverseBytes.
 * PrepareValue builds the bytes from the pairs, and PrepareFromValue rebuilds the pairs from
 * Value.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.ParamTypes;
using System;
using System.Collections;
using System.Linq;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class SmsForwardConfigParam : DtaParam
    {
        private UInt16 _nr_of_pair;
        private s_pair_t[] _pairs;
        public UInt16 getNumberOfPairs() { return _nr_of_pair; }
        public s_pair_t getPair(int idx) { return _pairs[idx]; }


        public SmsForwardConfigParam(ArrayList aryPhonePair)
            : base(16)
        {
            // A null list gives a parameter with no pairs; otherwise each item must be an
            // s_pair_t, and its two indexes are copied.
            if (aryPhonePair != null)
            {
                _nr_of_pair = (UInt16)(aryPhonePair.Count);
                _pairs = new s_pair_t[_nr_of_pair];
                for (int i = 0; i < _nr_of_pair; i++)
                {
                    s_pair_t p = (s_pair_t)aryPhonePair[i];
                    _pairs[i].source_idx = p.source_idx;
                    _pairs[i].destination_idx = p.destination_idx;
                }
            }
            else
            {
                _nr_of_pair = 0;
                _pairs = new s_pair_t[0];
            }
        }

        public void PrepareValue()
        {
            // Sized as 2 bytes of count plus 4 per pair, which assumes each index encodes to 2
            // bytes; 3 pairs give 14 bytes.
            byte[] byteTable = new byte[2 + 4 * _nr_of_pair];

            int iIndex = 0;
            byte[] value = Functions.ObjToBytes(Functions.ReverseBytes(_nr_of_pair));
            Functions.Copy(value, byteTable, iIndex, value.Length);
            iIndex += value.Length;

            for (int i = 0; i < _pairs.Length; i++)
            {
                value = Functions.ObjToBytes(Functions.ReverseBytes(_pairs[i].source_idx));
                Functions.Copy(value, byteTable, iIndex, value.Length);
                iIndex += value.Length;

                value = Functions.ObjToBytes(Functions.ReverseBytes(_pairs[i].destination_idx));
                Functions.Copy(value, byteTable, iIndex, value.Length);
                iIndex += value.Length;
            }
            PrepareValue(byteTable, byteTable.Length);
        }

        public void PrepareFromValue()
        {
            _nr_of_pair = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);

            // A zero count leaves the previous pairs array in place.
            if (_nr_of_pair == 0)
                return;// no pairs

            _pairs = new s_pair_t[_nr_of_pair];

            // i steps by 2, so pair i/2 reads its source at 2 + 2i and its destination at 2 + 2(i
            // + 1); pair 1 uses bytes 6 and 8.
            for (int i = 0; i < (_nr_of_pair * 2); i += 2)
            {
                _pairs[i / 2] = new s_pair_t(Functions.GetUshortWithReverseFromByteTable(2 + i * 2, 2, Value), Functions.GetUshortWithReverseFromByteTable(2 + (i + 1) * 2, 2, Value));
            }
        }
    }
}
