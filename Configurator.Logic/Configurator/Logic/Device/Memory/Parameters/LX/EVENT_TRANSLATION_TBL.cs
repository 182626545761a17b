/*
 * Stores one byte pair per event in a ByteList twice the event count long: the type at offset 2·id
 * and the number at 2·id+1. Getters return 0 and setters do nothing when the slot lies past
 * GetSize. For example, with 3 events (6 bytes), getEventNr(2) reads byte 5 and getEventNr(3)
 * gives 0.
 */
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class EVENT_TRANSLATION_TBL : ByteList
    {
        public EVENT_TRANSLATION_TBL(ushort usNrOfEvents) : 
            base(2*usNrOfEvents, (int) LxElementIndex.EVENT_TRANSLATION_TBL, true)
        {
        }

        public byte getEventType(int id)
        {
            return id*2 < GetSize() ? Get(id*2) : (byte) 0;
        }

        public byte getEventNr(int id)
        {
            return (id*2 + 1) < GetSize() ? Get(id*2 + 1) : (byte)0;
        }

        public void setEventType(int id, byte val)
        {
            if (id * 2 < GetSize()) 
                Set(id * 2, val);
        }

        public void setEventNr(int id, byte val)
        {
            if (id * 2 + 1 < GetSize()) 
                Set(id * 2 + 1, val);
        }

        public int EventsCount
        {
            get
            {
                // Halves the byte length, so an odd length drops the last lone byte.
                return this._byteList.Length >> 1;
            }
        }
    }
}
