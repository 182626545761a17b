using System;
using System.Linq;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    /// <summary>
    /// Holds, per event, a 2-bit action code for each output, packed into bytes_per_output bytes
    /// per event.
    /// </summary>
    public class OutputNotificationParam : DtaParam
    {
        #region Constants

        private const int BITS_PER_OUTPUT = 2;

        public const byte OUTPUT1 = 0;
        public const byte OUTPUT2 = 1;
        public const byte OUTPUT3 = 2;

        // When the output is triggered by an event, the feature can be configured as follows in Output Notification Element

        // Dont do anything . . . 
        public const byte OUTPUT_NOTIFICATION_VAL_NOP = 0;
        // Switch output off
        public const byte OUTPUT_NOTIFICATION_VAL_OFF = 1;
        // Switch output on and stay on 
        public const byte OUTPUT_NOTIFICATION_VAL_ON_BISTABLE = 2;
        // Switch on for on_time seconds
        public const byte OUTPUT_NOTIFICATION_VAL_ON_MONOSTABLE = 3;

        #endregion // Constants

        /// <summary>
        /// Number of Outputs
        /// </summary>
        private byte nr_of_outputs;

        /// <summary>
        /// Bits to hold each Output
        /// </summary>
        private byte bits_per_output;

        /// <summary>
        /// Bytes to hold all Outputs
        /// </summary>
        private byte bytes_per_output;

        /// <summary>
        /// Table to hold the value
        /// </summary>
        private byte[] tbl;

        /// <summary>
        /// Number of Events
        /// </summary>
        private ushort usNrOfeEvents;

        /// <summary>
        /// OutputNotificationParam() - Constructs from the input it's objects and sets the passed values
        /// </summary>
        /// <param name="usNrOfeEvents">Number of Events</param>
        public OutputNotificationParam(byte nr_of_outputs, ushort usNrOfeEvents) : base(32, true)
        {
            this.nr_of_outputs = nr_of_outputs;
            this.usNrOfeEvents = usNrOfeEvents;

            bits_per_output  = BITS_PER_OUTPUT;
            // Rounds up to whole bytes: 3 outputs at 2 bits each take 6 bits, so 1 byte per event.
            bytes_per_output = (byte)((nr_of_outputs * bits_per_output) / 8 +
                                      ((nr_of_outputs*bits_per_output) % 8 == 0 ? 0 : 1));

            tbl = new byte[bytes_per_output * usNrOfeEvents];

            for (int i = 0; i < usNrOfeEvents; i++)
            {
                // Only the first three outputs are cleared; a table is zero-filled from the start
                // anyway.
                SetOutNotification(i, OUTPUT1, OUTPUT_NOTIFICATION_VAL_NOP);
                SetOutNotification(i, OUTPUT2, OUTPUT_NOTIFICATION_VAL_NOP);
                SetOutNotification(i, OUTPUT3, OUTPUT_NOTIFICATION_VAL_NOP);
            }
        }

        /// <summary>
        /// Sets the output notification
        /// 
        /// (2 bit / output)
        /// OUTPUT_NOTIFICATION_VAL_NOP         No action
        /// OUTPUT_NOTIFICATION_VAL_OFF         Switch output off
        /// OUTPUT_NOTIFICATION_VAL_ON_BISTABLE Switch output Bistable
        /// OUTPUT_NOTIFICATION_VAL_ON_MONOSTABLE Switch output Monostable
        /// </summary>
        /// <param name="i">index of event</param>
        /// <param name="output">output</param>
        /// <param name="value">value</param>
        public void SetOutNotification(int i, byte output, byte value)
        {
            for (byte j = 0; j < bits_per_output; j++)
                SetBit(i, output, j, value);
        }

        /// <summary>
        /// Outputs are packed from the last byte of an event's slot backwards, so output 0 sits in
        /// the low bits of the last byte.
        /// </summary>
        private void SetBit(int i, byte outNum, int offset, int value)
        {
            // Keeps only the bit at offset, so value 3 with offset 1 gives 1.
            value = (value >> offset) & (Byte) 1;        /* leave just 1st bit */
            int mask = 1 << (offset + (outNum * bits_per_output) % 8);

            if (value != 0)
                tbl[i * bytes_per_output + bytes_per_output - 1 - (outNum * bits_per_output) / 8] |= (byte)mask;
            else
                tbl[i * bytes_per_output + bytes_per_output - 1 - (outNum * bits_per_output) / 8] &= (byte)(~mask);
        }


        public byte GetOutNotification(int id, byte outputNum)
        {
            // Uses a greater-than test, so outputNum equal to nr_of_outputs still gets through.
            if (outputNum > nr_of_outputs) 
                return 0;

            if (tbl.Length / bytes_per_output < id) 
                return 0;

            byte bitsByte = 0;

            for (int bit = 0; bit < bits_per_output; bit++)
            {
                bitsByte |= (byte)(GetBitSet(id, outputNum, bit) << bit);
            }

            return bitsByte;
        }

        private int GetBitSet(int id, byte outputNum, int offset)
        {
            return (byte)((tbl[id * bytes_per_output + bytes_per_output - 1 - (outputNum * bits_per_output) / 8]
                    >> offset + (outputNum * bits_per_output) % 8) & 0x01);
        }



        #region CONVERSIONS

        /// <summary>
        /// PrepareValue() - Prepares Value
        /// </summary>
        public void PrepareValue()
        {
            // The table is preceded by a 2-byte header: the output count, then the bits per
            // output.
            byte[] bytes = new byte[2 + tbl.Length];

            bytes[0] = nr_of_outputs;
            bytes[1] = bits_per_output;
            // Copy bytes - start from position 2
            Array.Copy(tbl, 0, bytes, 2, tbl.Length);

            PrepareValue(bytes, bytes.Length);
        }

        /// <summary>
        /// PrepareFromValue() - Prepares From Value
        /// </summary>
        public void PrepareFromValue()
        {
            // The output count and bits per output are read from the header, so the layout of the
            // data read back replaces the one set in the constructor.
            if (GetDtaLength() > 2) // EMPTY REQUEST
            {
                this.nr_of_outputs = this.Value[0];
                this.bits_per_output = Value[1];
                this.bytes_per_output = (byte)((nr_of_outputs * bits_per_output) / 8 +
                          ((nr_of_outputs * bits_per_output) % 8 == 0 ? 0 : 1));

                tbl = new byte[GetDtaLength() - 2];

                Array.Copy(Value, 2, tbl, 0, tbl.Length);
            }
        }
        #endregion //CONVERSIONS

    }
}
