/*
 * Reads per-input option words from a DtaParam at index 1. The indexer takes four bytes at offset
 * idx * 4 through Functions.getBEUint, so idx 2 reads bytes 8 to 11.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_INPUT_OPTION : DtaParam
    {
        public const uint OPTION_DELAYED_MASK = 0x01;
        public const uint OPTION_OMIT = 0x02;
        /// <summary>
        /// Mask the value with 0x0C and compare the result with the three scheme values; a result
        /// of 0 matches none of them.
        /// </summary>
        public const uint OPTION_SCHEME_MASK = 0x0C;
        public const uint OPTION_SCHEME_MANUAL = 0x4;
        public const uint OPTION_SCHEME_PT100_CELSIUS = 0x8;
        public const uint OPTION_SCHEME_PT100_FAHR = 0xC;

        public const uint EF_INPUT_OPTION_MODE_MASK = 0xC0;
        public const uint EF_INPUT_OPTION_MODE_NORMAL = 0x40;
        public const uint EF_INPUT_OPTION_MODE_DELAYED = 0x80;
        public const uint EF_INPUT_OPTION_MODE_24 = 0xC0;
        public GD30V2_INPUT_OPTION() : base(1, true) { }
        public uint this[int idx] { get { return Functions.getBEUint(Value, idx * 4); } }
    }
}
