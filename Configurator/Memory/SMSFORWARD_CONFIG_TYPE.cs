/*
 * Holds source and destination index pairs and converts them to and from the parameter's byte
 * value. The layout is only a 2-byte pair count, with no element-size field, followed by 4 bytes
 * per pair, source first. The ArrayList constructor unboxes each element as s_pair_t.
 * getNumberOfPairs and getPair read the array last set by the constructor or by PrepareFromValue.
 */
using System;
using System.Collections;

namespace Memory
{
  public class SMSFORWARD_CONFIG_TYPE : DtaParam
  {
      // # of pairs;
      UInt16 _nr_of_pair;
      // { < cel care trimite > < cel care primeste > }
      s_pair_t []_pairs;

      public ushort getNumberOfPairs()
      {
          return _nr_of_pair;
      }

      public s_pair_t getPair(int idx)
      {
          return _pairs[idx];
      }


      /// <summary>
      /// Constructor pentru actualizare parametru de la unitate
      /// </summary>
      public SMSFORWARD_CONFIG_TYPE(ArrayList aryPhonePair)
          : base(16, false)
      {
          // A null list yields zero pairs and an empty array, so PrepareValue writes just the
          // 2-byte count.
          if (aryPhonePair != null)
          {
              _nr_of_pair = (ushort)aryPhonePair.Count;
              _pairs = new s_pair_t[_nr_of_pair];
              for (int i = 0; i < _nr_of_pair; i++)
              {
                  // An element that is not an s_pair_t makes the unboxing cast throw
                  // InvalidCastException.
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
          int iTotalSize = 0;
          // Two pairs give 2 + 2 × 4 = 10 bytes.
          iTotalSize += 2 + _nr_of_pair * 4;
          Byte[] bDtaTotal = new Byte[iTotalSize];
          int size = 0;

          Byte[] bNr = Common.ObjToBytes(Common.ReverseBytes(_nr_of_pair));
          Common.Copy(bNr, bDtaTotal, size, bNr.Length);
          size += bNr.Length;

          for (int i = 0; i < _pairs.Length; i++)
          {
              bNr = Common.ObjToBytes(Common.ReverseBytes(_pairs[i].source_idx));
              Common.Copy(bNr, bDtaTotal, size, bNr.Length);
              size += bNr.Length;
              bNr = Common.ObjToBytes(Common.ReverseBytes(_pairs[i].destination_idx));
              Common.Copy(bNr, bDtaTotal, size, bNr.Length);
              size += bNr.Length;
          }

          PrepareValue(bDtaTotal, bDtaTotal.Length);
      }


      public void PrepareFromValue()
      {
          _nr_of_pair = Common.GetUshortWithReverseFromByteTable(0, 2, Value);
          // With zero pairs the pair array is emptied.
          if (_nr_of_pair == 0)
          {
              /*nu e nici o pereche*/
              _pairs = new s_pair_t[0];
              return;
          }
          _pairs = new s_pair_t[_nr_of_pair];
          // i advances by 2 per pair, so pair k reads its source at 2 + 4k and its destination at
          // 4 + 4k; pair 0 uses bytes 2 and 4.
          for (int i = 0; i < _nr_of_pair * 2; i = i + 2)
          {
              _pairs[i / 2] = new s_pair_t(Common.GetUshortWithReverseFromByteTable(2 + i * 2, 2, Value),
                  Common.GetUshortWithReverseFromByteTable(2 + (i + 1) * 2, 2, Value));

          }
      }
  }
}
