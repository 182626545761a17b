/*
 * Modifier words at indexes 17 and 18 expose five EventModifier flags as boolean properties. Each
 * property reads or writes one bit whose position is the enum value, through the base Get and Set.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_MODIFIERS : DWordParam
    {
        public CPX_MODIFIERS(int idx, uint val) : base(idx, val)
        {}

        private bool get_bit(EventModifier idx)
        {
            // An enum value of 3 gives bit 0x08; the result is true only when that bit is set.
            uint bit = (uint)(1 << (int)idx);
            return (Get() & bit) == bit;
        }

        /// <summary>
        /// Read-modify-write of the whole word, so other bits are kept; only the one bit is set or
        /// cleared.
        /// </summary>
        private void set_bit(EventModifier idx, bool val)
        {
            uint bit = (uint)(1 << (int)idx);
            if (val)
            {
                Set(Get() | bit);
            }
            else
            {
                Set(Get() & ~bit);
            }
        }

        /// <summary>
        /// Each property below maps to exactly one EventModifier bit.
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

    public class CPX_TEST_MODIFIERS : CPX_MODIFIERS
    {
        /// <summary>
        /// Test and event modifiers share the same bit layout and differ only in index.
        /// </summary>
        public CPX_TEST_MODIFIERS(uint val) : base(17, val)
        {}
    }

    public class CPX_EVENT_MODIFIERS : CPX_MODIFIERS
    {
        public CPX_EVENT_MODIFIERS(uint val) : base(18, val)
        {}
    }
}
