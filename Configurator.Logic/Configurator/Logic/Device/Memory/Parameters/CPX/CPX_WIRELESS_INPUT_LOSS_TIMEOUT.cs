/*
 * Binds the wireless input loss timeout to 32-bit parameter index 151.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_WIRELESS_INPUT_LOSS_TIMEOUT : Configurator.Logic.Device.Memory.ParamTypes.DWordParam
    {
        public CPX_WIRELESS_INPUT_LOSS_TIMEOUT(uint value) : base(151, value)
        {
        }
    }
}
