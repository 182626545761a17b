/*
 * Exposes single bits of a DWordParam word as boolean properties. Each bit is chosen by using an
 * EventModifier value as a shift count, and all reads and writes go through Get and Set on the
 * same stored word.
 */
using System;
using Configurator.Logic.Device.Memory;

namespace Memory
{
    public class CPX_MODIFIERS : DWordParam
    {
        public CPX_MODIFIERS(int idx, uint val)
            : base(idx, val)
        { }

        /// <summary>
        /// True only when the bit is set: a modifier worth 3 gives mask 0x8, and the result is
        /// whether Get() &amp; 0x8 equals 0x8.
        /// </summary>
        private bool get_bit(EventModifier idx)
        {
            uint mask = (uint)1 << (int)idx;
            return (Get() & mask) == mask;
        }

        /// <summary>
        /// This is a read-modify-write through Get and Set, so other bits keep their values;
        /// clearing ANDs the word with the inverted mask.
        /// </summary>
        private void set_bit(EventModifier idx, bool val)
        {
            uint mask = (uint)1 << (int)idx;
            if (val)
            {
                Set(Get() | mask);
            }
            else
            {
                Set(Get() & ~mask);
            }
        }

        /// <summary>
        /// Each property reads or writes exactly one bit of the shared word.
        /// </summary>
        public bool IsPowerStatus
        {
            get { return get_bit(EventModifier.EVENT_MODIFIER_POWER); }
            set { set_bit(EventModifier.EVENT_MODIFIER_POWER, value); }
        }

        public bool IsGSMStatus
        {
            get { return get_bit(EventModifier.EVENT_MODIFIER_CONN_STATUS); }
            set { set_bit(EventModifier.EVENT_MODIFIER_CONN_STATUS, value); }
        }

        public bool IsSignalLevel
        {
            get { return get_bit(EventModifier.EVENT_MODIFIER_SQ); }
            set { set_bit(EventModifier.EVENT_MODIFIER_SQ, value); }
        }
        
        public bool IsAvgCongestion
        {
            get { return get_bit(EventModifier.EVENT_MODIFIER_ACCELERATION); }
            set { set_bit(EventModifier.EVENT_MODIFIER_ACCELERATION, value); }
        }
        
        public bool IsBatterySuspense
        {
            get { return get_bit(EventModifier.EVENT_MODIFIER_BATT); }
            set { set_bit(EventModifier.EVENT_MODIFIER_BATT, value); }
        }
    }
}
