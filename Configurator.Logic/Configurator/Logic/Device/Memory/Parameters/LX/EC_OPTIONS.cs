/*
 * Dword option flags at index 35, with four single-bit masks in bits 0 to 3 and two counter
 * limits.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EC_OPTIONS : DWordParam
    {
        public const uint EC_OPTIONS_MSK_EVO_ENABLE = (1 << 0);
        public const uint EF_EC_OPTIONS_MSK_LXFK_ENABLE = (1 << 1);
        public const uint EF_EC_OPTIONS_MSK_LXFK_REMOVE_RES = (1 << 2);
        public const uint EF_EC_OPTIONS_MSK_EQABP_ENABLE = (1 << 3);

        /// <summary>
        /// Upper bounds of 24 counters in all and of 1 EQABP counter.
        /// </summary>
        public static int MAX_COUNTERS_COUNT = 24; 
        public static int MAX_EQABP_COUNTERS_COUNT = 1; 

        public EC_OPTIONS(uint iValue) : base(35, iValue) { }
    }
}
