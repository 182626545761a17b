/*
 * A DtaParam built with 1 and true, whose Value buffer is read as consecutive 32-bit option words
 * through Common.getBEUint.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_OPTION : DtaParam
    {
        /// <summary>
        /// OPTION_SCHEME_MASK covers bits 2 and 3, and the three scheme values 4, 8 and 12 are the
        /// nonzero settings inside it.
        /// </summary>
        public const uint OPTION_DELAYED_MASK = 0x00000001;
        public const uint OPTION_OMIT = 0x00000002;
        public const uint OPTION_SCHEME_MASK = 0x0000000c;
        public const uint OPTION_SCHEME_MANUAL = 0x00000004;
        public const uint OPTION_SCHEME_PT100_CELSIUS = 0x00000008;
        public const uint OPTION_SCHEME_PT100_FAHR = 0x0000000c;

        /// <summary>
        /// The EF_ mode values share the two-bit field 0xC0.
        /// </summary>
        public const uint EF_INPUT_OPTION_MODE_MASK = 0xC0;
        public const uint EF_INPUT_OPTION_MODE_NORMAL = 0x40;
        public const uint EF_INPUT_OPTION_MODE_DELAYED = 0x80;
        public const uint EF_INPUT_OPTION_MODE_24 = 0xC0;

        public GD30V2_INPUT_OPTION()
            : base(1, true)
        {
        }

        /// <summary>
        /// Word idx starts at byte offset idx * 4, so idx 2 reads from offset 8.
        /// </summary>
        public uint this[int idx]
        {
            get { return Common.getBEUint(this.Value, idx * 4); }
        }
    }
}
