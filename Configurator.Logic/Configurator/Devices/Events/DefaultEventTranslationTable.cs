/*
 * Holds fixed byte tables and two event types. EventId.Get hands out one shared EventId per event
 * type and number, caching them in a static dictionary, so callers get the same object each time
 * and can use it as a key. DeviceEvent holds one event's settings, filled by hand or from an
 * event_options_config_s memory record. It keeps the phone selection as a 16-bit mask, which
 * GetPhones and SetPhones turn into and out of a bool array.
 */
namespace Configurator.Devices.Events {
    public static class DefaultEventTranslationTable {
        /// <summary>
        /// readonly only fixes which array each field refers to; the elements can still be written,
        /// and every reader would see the change.
        /// </summary>
        public static readonly byte[] Ver1 = { 0, 0, 1, 0, 0, 1, 1, 1, 0, 2, 1, 2, 0, 3, 1, 3, 0, 4, 1, 4, 0, 5, 1, 5, 0, 6, 1, 6, 0, 7, 1, 7, 0, 8, 1, 8, 2, 0, 3, 0, 2, 1, 3, 1, 4, 0, 5, 0, 4, 1, 5, 1, 6, 0, 7, 0, 6, 1, 7, 1, 10, 0, 11, 0, 12, 0, 13, 0, 12, 1, 13, 1, 12, 2, 13, 2, 12, 3, 13, 3, 12, 4, 13, 4, 12, 5, 13, 5, 12, 6, 13, 6, 12, 7, 13, 7, 12, 8, 13, 8, 17, 0, 16, 0, 17, 1, 16, 1, 17, 2, 16, 2, 17, 3, 16, 3, 17, 4, 16, 4, 14, 0, 15, 0, 18, 0, 18, 1, 18, 2, 18, 3, 18, 4, 18, 5, 4, 2, 5, 2 };
        public static readonly byte[] Ver2 = { 0, 0, 1, 0, 0, 1, 1, 1, 0, 2, 1, 2, 0, 3, 1, 3, 0, 4, 1, 4, 2, 0, 3, 0, 2, 1, 3, 1, 4, 0, 5, 0, 4, 1, 5, 1, 6, 0, 7, 0, 6, 1, 7, 1, 6, 2, 7, 2, 10, 0, 11, 0, 10, 1, 11, 1, 10, 2, 11, 2, 12, 0, 13, 0, 12, 1, 13, 1, 12, 2, 13, 2, 12, 3, 13, 3, 12, 4, 13, 4, 17, 0, 16, 0, 17, 1, 16, 1, 17, 2, 16, 2, 17, 3, 16, 3, 17, 4, 16, 4, 14, 0, 15, 0, 18, 0, 18, 1, 18, 2, 18, 3, 18, 4, 18, 5, 0, 5, 1, 5, 0, 6, 1, 6, 0, 7, 1, 7, 0, 8, 1, 8, 12, 5, 13, 5, 12, 6, 13, 6, 12, 7, 13, 7, 12, 8, 13, 8 };
        public static readonly byte[] Ver3 = { 0, 0, 1, 0, 0, 1, 1, 1, 0, 2, 1, 2, 2, 0, 3, 0, 2, 1, 3, 1, 4, 0, 5, 0, 4, 1, 5, 1, 6, 0, 7, 0, 6, 1, 7, 1, 6, 2, 7, 2, 10, 0, 11, 0, 10, 1, 11, 1, 10, 2, 11, 2, 12, 0, 13, 0, 12, 1, 13, 1, 12, 2, 13, 2, 17, 0, 16, 0, 17, 1, 16, 1, 17, 2, 16, 2, 17, 3, 16, 3, 17, 4, 16, 4, 14, 0, 15, 0, 18, 0, 18, 1, 18, 2, 18, 3, 18, 4, 18, 5, 4, 2, 5, 2 };
    }

    public class EventId {
        /// <summary>
        /// Shared by every caller of Get. It keeps one 256-slot array per event type, so any byte
        /// number has a slot, and each slot is filled only on its first request.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<LXEventType, EventId[]> _keys = new System.Collections.Generic.Dictionary<LXEventType, EventId[]>();

        public EventId(LXEventType event_type, byte event_no) {
            this.event_type = event_type;
            this.event_no = event_no;
        }

        private LXEventType event_type;
        private byte event_no;

        public LXEventType Type { get { return event_type; } }
        public byte No { get { return event_no; } }

        /// <summary>
        /// Creates the type's array and then the entry only when they are missing, so asking twice
        /// for (type, 7) returns the same object.
        /// </summary>
        public static EventId Get(LXEventType event_type, byte event_no) {
            EventId[] group = null;
            if (!_keys.TryGetValue(event_type, out group)) {
                group = new EventId[256];
                _keys.Add(event_type, group);
            }
            if (group[event_no] == null)
                group[event_no] = new EventId(event_type, event_no);
            return group[event_no];
        }

        /// <summary>
        /// Equality is by type and number, so instances made with the public constructor still
        /// match the cached ones.
        /// </summary>
        public override bool Equals(object obj) {
            EventId other = obj as EventId;
            return (other != null) && (event_type == other.event_type) && (event_no == other.event_no);
        }

        public override int GetHashCode() {
            // For example, number 5 adds 15 to the type's hash. Equal objects share type and
            // number, so their hashes agree.
            return event_type.GetHashCode() + (event_no * 3);
        }
    }

    public class DeviceEvent {

        public byte eventTypeId;
        public byte eventId;
        public string code;
        public string eventDescription;

        public byte messageId;
        public byte eventOptions;
        public ushort phoneMask;

        public DeviceEvent(byte id,byte typeId, string code, string description) {
            this.eventId = id;
            this.eventTypeId = typeId;
            this.code = code;
            this.eventDescription = description;
        }

        /// <summary>
        /// code and eventDescription stay null here. The first constructor instead leaves
        /// messageId, eventOptions and phoneMask at zero.
        /// </summary>
        public DeviceEvent(Configurator.Logic.Device.Memory.event_options_config_s info) {
            this.eventId = info.event_number;
            this.eventTypeId = info.event_type;
            this.eventOptions = info.event_options;
            this.messageId = info.event_sms_text_index;
            this.phoneMask = info.event_sms_numbers_bitmask;
        }

        /// <summary>
        /// Entry i is bit i of phoneMask, and only bits 0 to 9 are read. A mask of 0x0005 gives
        /// true at indexes 0 and 2.
        /// </summary>
        public bool[] GetPhones() {
            bool[] boolArray = new bool[10];
            boolArray.Initialize();
            for (int i=0;i<boolArray.Length;i++) {
                if (((phoneMask >> i) & 0x1) == 1)
                    boolArray[i] = true;
                else
                    boolArray[i] = false;
            }
            return boolArray;
        }

        /// <summary>
        /// Builds the mask from zero, so bits for phones not marked true are cleared. { true,
        /// false, true } stores 0x0005, which GetPhones reads back the same way. A null array
        /// throws.
        /// </summary>
        public void SetPhones(bool[] phoneArray) {
            ushort phoneMask = 0;
            for (int i = 0; i < phoneArray.Length; i++)
                if (phoneArray[i] == true)
                    phoneMask |= (ushort)(1 << i);
            this.phoneMask = phoneMask;
        }

    }


}
