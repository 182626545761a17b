/*
 * Holds one reportable event pair, an on id and an off id, together with two option bytes, one per
 * edge. The boolean properties read and set single bits of those bytes, while MaskOn and MaskOff
 * expose the whole bytes for loading from and saving to the device.
 */
namespace ProgramatorLX.Model.EPX
{
    public class EpxEvent
    {
        int evType;
        int idOn;
        int idOff;
        string desc;
        /// <summary>
        /// This is the option byte for the on edge. Bit 0x01 is used by GprsOn, 0x02 by SmsOn, 0x04
        /// by EthOn and 0x80 by SkipInitialState; any other bits pass through MaskOn untouched.
        /// </summary>
        byte eventOnOptions;
        byte eventOffOptions;

        public int EventType { get { return evType; } }
        public int IdOn { get { return idOn; } }
        public int IdOff { get { return idOff; } }
        public string Desc { get { return desc; } }

        public EpxEvent(int type, int idon, int idoff, string description)
        {
            evType = type;
            idOn = idon;
            idOff = idoff;
            desc = description;
        }
        public bool EthOn
        {
            get { return ((eventOnOptions & 0x04) == 0x04); }
            // Clearing ANDs with 0xFF-0x04, which is 0xFB, so only that one bit drops and the rest
            // of the mask is kept.
            set { if (value) eventOnOptions |= 0x04;else eventOnOptions &=(0xFF-0x04); }
        }
        public bool EthOff
        {
            get { return ((eventOffOptions & 0x04) == 0x04); }
            set { if (value) eventOffOptions |= 0x04; else eventOffOptions &=(0xFF-0x04); }
        }

        public bool GprsOn
        {
            get { return ((eventOnOptions & 0x01) == 0x01); }
            set { if (value) eventOnOptions |= 0x01; else eventOnOptions &=(0xFF-0x01); }
        }
        public bool GprsOff
        {
            get { return ((eventOffOptions & 0x01) == 0x01); }
            set { if (value) eventOffOptions |= 0x01; else eventOffOptions &=(0xFF-0x01); }
        }

        public bool SmsOn {
          get { return (eventOnOptions & 0x02) == 0x02; }
          set { if (value) eventOnOptions |= 0x02; else eventOnOptions &=(0xFF-0x02); }
        }

        public bool SmsOff {
          get { return (eventOffOptions & 0x02) == 0x02; }
          set { if (value) eventOffOptions |= 0x02; else eventOffOptions &=(0xFF-0x02); }
        }

        public bool SkipInitialState
        {
            get { return ((eventOnOptions & 0x80) == 0x80); }
            // Unlike the other flags, this one is written into both bytes at once. Its getter
            // reads only the on byte, so a MaskOff with 0x80 set on its own reads as false.
            set { if (value) { eventOnOptions |= 0x80; eventOffOptions |= 0x80; } else { eventOnOptions &= (0xFF - 0x80); eventOffOptions &= (0xFF - 0x80); } }
        }

        public bool SkipInitialVisible { get; set; }

        public bool ShowOnMonitoring { get; set; }

        public byte MaskOn
        {
            get { return eventOnOptions; }
            set { eventOnOptions = value; }
        }
        public byte MaskOff
        {
            get { return eventOffOptions; }
            set { eventOffOptions = value; }
        }
    }
}
