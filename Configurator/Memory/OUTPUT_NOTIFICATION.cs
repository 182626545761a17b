/*
 * Packs a 2-bit notification code for each output of every event into a byte table, and converts
 * the table to and from the parameter's byte value. SetOutNotification and GetOutNotification go
 * through SetBit and GetBitSet, which share one position formula. PrepareValue writes a header of
 * output count and bits per output before the table, and PrepareFromValue reads that header back
 * to recompute the width of each event.
 */
using System;

namespace Memory
{
    public class OUTPUT_NOTIFICATION : DtaParam
    {
        public const Byte OUTPUT_NOTIFICATION_VAL_NOP = 0;
        public const Byte OUTPUT_NOTIFICATION_VAL_OFF = 1;
        public const Byte OUTPUT_NOTIFICATION_VAL_ON_BISTABLE = 2;
        public const Byte OUTPUT_NOTIFICATION_VAL_ON_MONOSTABLE = 3;

        public const Byte OUTPUT1 = 0;
        public const Byte OUTPUT2 = 1;
        public const Byte OUTPUT3 = 2;
        private const int BITS_PER_OUTPUT = 2;

        private Byte nr_of_outputs;
        private Byte bits_per_output;

        private Byte bytes_per_output;
        private Byte[] tbl;

        private UInt16 usNrOfeEvents;

        public OUTPUT_NOTIFICATION(Byte nr_of_outputs, UInt16 usNrOfeEvents)
            : base(32, true)
        {
            this.nr_of_outputs = nr_of_outputs;
            this.usNrOfeEvents = usNrOfeEvents;
            this.bits_per_output = 2;

            // Bytes per event is the output bit count rounded up to whole bytes: 3 outputs need 6
            // bits and 1 byte, and 5 outputs need 10 bits and 2 bytes.
            this.bytes_per_output = (Byte)((nr_of_outputs * this.bits_per_output) / 8 + ((nr_of_outputs * this.bits_per_output % 8) == 0 ? 0 : 1));

            this.tbl = new Byte[bytes_per_output * this.usNrOfeEvents];
            for (int i = 0; i < this.usNrOfeEvents; i++)
            {
                this.SetOutNotification(i, OUTPUT1, 0);
                this.SetOutNotification(i, OUTPUT2, 0);
                this.SetOutNotification(i, OUTPUT3, 0);
            }
        }

        public void SetOutNotification(int i, Byte output, Byte value)
        {
            for (int k = 0; k < this.bits_per_output; k++)
            {
                this.SetBit(i, output, k, value);
            }
        }

        private void SetBit(int i, Byte outNum, int offset, int value)
        {
            // Outputs fill each event's bytes from the last byte backwards, low bits first. With 1
            // byte per event, OUTPUT3 of event 1 lands in bits 4 and 5 of tbl[1].
            int bitPos = offset + ((outNum * this.bits_per_output) % 8);
            // Only bit number offset of the code is kept, so code 3 sets both bits and code 0
            // clears both.
            value = (value >> offset) & 0x1;
            value <<= bitPos;
            if (value != 0)
                this.tbl[i * bytes_per_output + bytes_per_output - 1 - (outNum * this.bits_per_output) / 8] |= (Byte)value;
            else
                this.tbl[i * bytes_per_output + bytes_per_output - 1 - (outNum * this.bits_per_output) / 8] &= (Byte)~(1 << bitPos);
        }

        public Byte GetOutNotification(int id, Byte outputNum)
        {
            Byte notification;

            if (outputNum > this.nr_of_outputs)
                return (Byte)0;
            // The event count is taken from the table length, so it stays correct after
            // PrepareFromValue replaces the table.
            if (this.tbl.Length / this.bytes_per_output <= id)
                return (Byte)0;
            notification = 0;
            for (int i = 0; i < this.bits_per_output; i++)
            {
                // Bit i of the stored pair becomes bit i of the result, the inverse of SetBit.
                notification |= (Byte)(this.GetBitSet(id, outputNum, i) << i);
            }
            return notification;
        }

        private int GetBitSet(int id, Byte outputNum, int offset)
        {
            Byte ret;

            ret = this.tbl[id * bytes_per_output + bytes_per_output - 1 - (outputNum * this.bits_per_output) / 8];
            ret = (Byte)((ret >> (offset + ((outputNum * this.bits_per_output) % 8))) & 0x1);
            return ret;
        }

        public void PrepareValue()
        {
            Byte[] bOutputNotif = new Byte[2 + tbl.Length];
            bOutputNotif[0] = nr_of_outputs;
            bOutputNotif[1] = bits_per_output;
            Array.Copy(tbl, 0, bOutputNotif, 2, tbl.Length);
            PrepareValue(bOutputNotif, bOutputNotif.Length);
        }

        public void PrepareFromValue()
        {
            // Data of 2 bytes or less leaves the table and header fields unchanged.
            if (GetDtaLength() > 2)
            {
                nr_of_outputs = Value[0];
                bits_per_output = Value[1];
                bytes_per_output = (Byte)((nr_of_outputs * this.bits_per_output) / 8 + ((nr_of_outputs * this.bits_per_output % 8) == 0 ? 0 : 1));
                tbl = new Byte[GetDtaLength() - 2];
                Array.Copy(Value, 2, tbl, 0, tbl.Length);
            }
        }
    }

}
