/*
 * Dword option flags at index 26, with six single-bit masks in bits 0 to 5.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_OPTIONS : DWordParam
    {
        public PSTN_OPTIONS(uint iValue) : base(INDEX, iValue) { }

        /// <summary>
        /// Hides the base INDEX; the constructor passes this class's value of 26.
        /// </summary>
        new public static int INDEX = 26;

        /// <summary>
        /// Masks combine with OR, so USE_EXT_LINE | PSTN_INCOMING_ENABLE gives 0x05, which sets
        /// bits 0 and 2.
        /// </summary>
        public static uint USE_EXT_LINE = (1 << 0);
        public static uint PSTN_OUTGOING_ENABLE = (1 << 1);
        public static uint PSTN_INCOMING_ENABLE = (1 << 2);
        public static uint PSTN_DISABLE_CALL_ID = (1 << 3);
        public static uint PSTN_DISABLE_EXT_WHEN_SERVER = (1 << 4);
        public static uint PSTN_OPTIONS_MSK_NV_BUFFER_ENABLE = (1 << 5);
    }
}
