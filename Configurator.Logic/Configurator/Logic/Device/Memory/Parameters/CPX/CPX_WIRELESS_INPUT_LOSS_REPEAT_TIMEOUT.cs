/*
 * Wireless input loss repeat timeout at 32-bit index 243.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT : Configurator.Logic.Device.Memory.ParamTypes.DWordParam
    {
        /// <summary>
        /// Bounds and default are 720000, 8640000 and 2160000; the constructor stores the value
        /// without checking them.
        /// </summary>
        public static uint MIN = 12 * 60 * 1000;
        public static uint MAX = 144 * 60 * 1000;
        public static uint DEFAULT = 36 * 60 * 1000;

        public CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT(uint value) : base(243, value)
        {
        }
    }
}
