/*
 * Keeps a list of four-byte event option records and converts it to and from the parameter's byte
 * value. The list constructor copies the caller's records into an array. PrepareValue writes a
 * header of element count and element size, then each record's bytes, and PrepareFromValue
 * rebuilds the array from Value. Count and getEventOptionConfig read the array that was filled
 * last.
 */
using System;
using System.Collections.Generic;

namespace Memory
{
    /// <summary>
    /// One four-byte record. The constructor takes options before priority, which is the byte order
    /// PrepareValue writes, while the field list puts priority first.
    /// </summary>
    public struct s_event_option_config
    {
        public Byte evt_type;
        public Byte evt_number;
        public Byte evt_priority;
        public Byte evt_options;
        public s_event_option_config(Byte evt_type, Byte evt_number, Byte evt_options, Byte evt_priority)
        {
            this.evt_type = evt_type;
            this.evt_number = evt_number;
            this.evt_priority = evt_priority;
            this.evt_options = evt_options;
        }
    }

    public class AG_EVENT_OPTION : DtaParam
    {
        // # of elements;
        short _nr_of_elements;
        s_event_option_config[] _evt_opt_conf;

        public short Count()
        {
            return _nr_of_elements;
        }

        public s_event_option_config getEventOptionConfig(int idx)
        {
            return _evt_opt_conf[idx];
        }

        /// <summary>
        /// This stride is written into the header, and PrepareFromValue overwrites it with the
        /// value read from Value.
        /// </summary>
        private short _element_size = 4;
        
        /// <summary>
        /// Constructor pentru actualizare parametru de la unitate
        /// </summary>
        public AG_EVENT_OPTION(List<s_event_option_config> aryEventOptions)
            : base(2, false)
        {
            // A null list gives zero elements and an empty array, so PrepareValue then emits only
            // the 4-byte header.
            if (aryEventOptions != null)
            {
                _nr_of_elements = (short)aryEventOptions.Count;
                _evt_opt_conf = new s_event_option_config[_nr_of_elements];
                for (int i = 0; i < _nr_of_elements; i++)
                {
                    _evt_opt_conf[i].evt_type = (aryEventOptions[i]).evt_type;
                    _evt_opt_conf[i].evt_number = (aryEventOptions[i]).evt_number;
                    _evt_opt_conf[i].evt_options = (aryEventOptions[i]).evt_options;
                    _evt_opt_conf[i].evt_priority = (aryEventOptions[i]).evt_priority;
                }
            }
            else
            {
                _nr_of_elements = (short)0;
                _evt_opt_conf = new s_event_option_config[_nr_of_elements];
            }
        }


        public void PrepareValue()
        {
            // The size is 4 header bytes plus 4 per record; for 2 records that is 12 bytes, with
            // the second record at bytes 8 to 11.
            byte[] stream = new byte[4 + _element_size * _nr_of_elements];

            int pos = 0;
            byte[] bNr = Common.ObjToBytes(Common.ReverseBytes(_nr_of_elements));
            Common.Copy(bNr, stream, pos, bNr.Length);
            pos += bNr.Length;
            bNr = Common.ObjToBytes(Common.ReverseBytes(_element_size));
            Common.Copy(bNr, stream, pos, bNr.Length);
            pos += bNr.Length;


            // Each record is written as type, number, options, priority, the same order
            // PrepareFromValue passes to the struct constructor.
            for (int i = 0; i < _evt_opt_conf.Length; i++)
            {
                stream[pos] = _evt_opt_conf[i].evt_type;
                pos++;
                stream[pos] = _evt_opt_conf[i].evt_number;
                pos++;
                stream[pos] = _evt_opt_conf[i].evt_options;
                pos++;
                stream[pos]= _evt_opt_conf[i].evt_priority;
                pos++;
            }

            PrepareValue(stream, stream.Length);
        }


        public void PrepareFromValue()
        {
            _nr_of_elements = Common.GetShortWithReverseFromByteTable(0, 2, Value);
            _element_size = Common.GetShortWithReverseFromByteTable(2, 2, Value);
            // With no elements the method returns before touching the array, so the earlier
            // records stay in place.
            if (_nr_of_elements == 0)
            {
                /*nu e nici un element*/
                return;
            }
            short incr = 4;
            _evt_opt_conf = new s_event_option_config[_nr_of_elements];
            for (int i = 0; i < _nr_of_elements * incr; i += incr)
            {
                _evt_opt_conf[i / incr] = new s_event_option_config(Value[incr + i],
                    Value[incr + i + 1], Value[incr + i + 2], Value[incr + i + 3]);
            }
        }
    }
}
