/*
 * Holds a list of source and destination index pairs and converts it to and from the parameter's
 * byte value. The ArrayList constructor unboxes each element as s_pair_t. PrepareValue writes a
 * count and an element size of 4, followed by the pairs, and PrepareFromValue rebuilds the pairs
 * from Value. getNumberOfPairs and getPair read whichever array was set last.
 */
using System;
using System.Collections;

namespace Memory
{
    public class AG_SMSFORWARD_CONFIG_TYPE : DtaParam
    {
        // # of pairs;
        UInt16 _nr_of_pair;
        // { < cel care trimite > < cel care primeste > }
        s_pair_t[] _pairs;

        public ushort getNumberOfPairs()
        {
            return _nr_of_pair;
        }

        public s_pair_t getPair(int idx)
        {
            return _pairs[idx];
        }

        private ushort _element_size = 4;

        /// <summary>
        /// Constructor pentru actualizare parametru de la unitate
        /// </summary>
        public AG_SMSFORWARD_CONFIG_TYPE(ArrayList aryPhonePair)
            : base(4, false)
        {
            if (aryPhonePair != null)
            {
                _nr_of_pair = (ushort)aryPhonePair.Count;
                _pairs = new s_pair_t[_nr_of_pair];
                for (int i = 0; i < _nr_of_pair; i++)
                {
                    // Each ArrayList element must be an s_pair_t; any other type makes the
                    // unboxing cast throw InvalidCastException.
                    s_pair_t pair = ((s_pair_t)aryPhonePair[i]);
                    _pairs[i].source_idx = pair.source_idx;
                    _pairs[i].destination_idx = pair.destination_idx;
                }
            }
            else
            {
                _nr_of_pair = (ushort)0;
                _pairs = new s_pair_t[0];
            }
        }


        public void PrepareValue()
        {
            // The buffer is a 4-byte header (count, element size) plus 4 bytes per pair; 3 pairs
            // give 16 bytes.
            byte[] stream = new byte[4 + 4 * _nr_of_pair];

            int pos = 0;
            byte[] bNr = Common.ObjToBytes(Common.ReverseBytes(_nr_of_pair));
            Common.Copy(bNr, stream, pos, bNr.Length);
            pos += bNr.Length;
            bNr = Common.ObjToBytes(Common.ReverseBytes(_element_size));
            Common.Copy(bNr, stream, pos, bNr.Length);
            pos += bNr.Length;
            

            for (int i = 0; i < _pairs.Length; i++)
            {
                bNr = Common.ObjToBytes(Common.ReverseBytes(_pairs[i].source_idx));
                Common.Copy(bNr, stream, pos, bNr.Length);
                pos += bNr.Length;
                bNr = Common.ObjToBytes(Common.ReverseBytes(_pairs[i].destination_idx));
                Common.Copy(bNr, stream, pos, bNr.Length);
                pos += bNr.Length;
            }

            PrepareValue(stream, stream.Length);
        }


        public void PrepareFromValue()
        {
            _nr_of_pair = Common.GetUshortWithReverseFromByteTable(0, 2, Value);
            _element_size = Common.GetUshortWithReverseFromByteTable(2, 2, Value);
            // Zero pairs resets the array to empty, so getPair cannot return entries from an
            // earlier value.
            if (_nr_of_pair == 0)
            {
                /*nu e nici o pereche*/
                _pairs = new s_pair_t[0];
                return;
            }

            _pairs = new s_pair_t[_nr_of_pair];
            // i steps by 2 per pair, so pair k reads its source at 4 + 4k and its destination at 4
            // + 4k + 2; pair 1 uses bytes 8 and 10.
            for (int i = 0; i < _nr_of_pair * 2; i = i + 2)
            {
                _pairs[i / 2] = new s_pair_t(Common.GetUshortWithReverseFromByteTable(4 + i * 2, 2, Value),
                    Common.GetUshortWithReverseFromByteTable(4 + (i + 1) * 2, 2, Value));

            }
        }
    }
}
