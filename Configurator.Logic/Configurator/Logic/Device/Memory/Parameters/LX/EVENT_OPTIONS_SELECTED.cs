/*
 * Keeps one flag per event for a single bit (Mask) of that event's option byte. Each flag is keyed
 * by the event's type and number as listed in the event translation table. AfterGet reads the
 * table and this parameter from the map and fills the flags. BeforeSet reads the table again,
 * writes each known flag back into the matching option byte and re-encodes the value. The flags
 * dictionary is the state the two calls share.
 */
using System;
using System.Collections.Generic;
using Configurator.Devices.Events;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class EVENT_OPTIONS_SELECTED : EVENT_OPTIONS
    {
        /// <summary>
        /// Flag per event id. In AfterGet only the first table position for an id sets it, and
        /// BeforeSet writes that one flag to every position that shares the id.
        /// </summary>
        private Dictionary<EventId, bool> eventsSelected;
        private UInt16 nrOfEvents;

        public EVENT_OPTIONS_SELECTED(UInt16 nrOfEvents, byte mask)
            : base(nrOfEvents)
        {
            this.nrOfEvents = nrOfEvents;
            this.Mask = new byte[] { mask };
            eventsSelected = new Dictionary<EventId, bool>();
        }
        public override Boolean AfterGet(MemoryMap map, IDeviceModel deviceModel)
        {
            EVENT_TRANSLATION_TBL evttranstbl = new EVENT_TRANSLATION_TBL(nrOfEvents);
            map.GetParam(evttranstbl);
            evttranstbl.PrepareByteListFromValue();
            PrepareFromValue();

            int type;
            for (int i = 0; i < nrOfEvents; i++)
            {
                byte evttype = evttranstbl.getEventType(i);
                byte nr = evttranstbl.getEventNr(i);

                // Types that LXEventType does not define are folded into 0xff, so all unknown
                // types share one id per event number.
                if (!Enum.IsDefined(typeof(LXEventType), (int)evttype))
                    type = 0xff;
                else
                    type = evttype;
                EventId id = new EventId((LXEventType)type, nr);
                byte eventOption = Get(i);
                // Duplicate ids keep the flag from their first position, and an id already present
                // from an earlier AfterGet is not overwritten either, since the dictionary is
                // never cleared here.
                if (!eventsSelected.ContainsKey(id))
                    eventsSelected[id] = (eventOption & Mask[0]) > 0;

            }
            return true;
        }

        public override Boolean BeforeSet(MemoryMap map, IDeviceModel deviceModel)
        {
            Boolean changed = false;
            EVENT_TRANSLATION_TBL evttranstbl = new EVENT_TRANSLATION_TBL(nrOfEvents);
            map.GetParam(evttranstbl);
            evttranstbl.PrepareByteListFromValue();

            // An empty stored table falls back to the device model's default table; with neither,
            // nothing is written and false is returned.
            Boolean noTable = evttranstbl.GetDtaLength() == 0;
            if (noTable)
            {
                byte[] transtbl = deviceModel.Properties.DefaultEventTranslationTable;
                if (transtbl != null)
                {
                    evttranstbl.Prepare(transtbl);
                    evttranstbl.PrepareByteListFromValue();
                    noTable = false;
                }

            }
            if (!noTable)
            {
                changed = true;
                // GetParam(this) reloads this parameter's bytes from the map; the flags are copied
                // first and put back afterwards, so the loop below uses the ones held before the
                // reload.
                Dictionary<EventId, bool> _evt = new Dictionary<EventId, bool>(eventsSelected);
                map.GetParam(this);
                eventsSelected = _evt;
                // The loop runs over this parameter's data length, one option byte per event, and
                // this local hides the nrOfEvents field.
                int nrOfEvents = GetDtaLength();
                int type;

                for (int i = 0; i < nrOfEvents; i++)
                {
                    byte evttype = evttranstbl.getEventType(i);
                    byte nr = evttranstbl.getEventNr(i);

                    if (!Enum.IsDefined(typeof(LXEventType), (int)evttype))
                        type = 0xff;
                    else
                        type = evttype;
                    EventId id = new EventId((LXEventType)type, nr);

                    if (eventsSelected.ContainsKey(id))
                    {
                        byte cur = Get(i);
                        // Clears only the Mask bit, then sets it from the flag; e.g. cur 0x06 with
                        // Mask 0x02 and flag false gives 0x04, with the other bits untouched.
                        cur &= (byte)~Mask[0];
                        cur |= (byte)((!eventsSelected[id]) ? 0 : Mask[0]);
                        Set(i, cur);
                    }
                }
                // Re-encodes the edited option bytes into the parameter value.
                PrepareValue();
            }
            return changed;
        }
    }

}
