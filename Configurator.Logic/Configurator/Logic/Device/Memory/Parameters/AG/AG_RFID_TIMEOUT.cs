/*
 * A DWordParam fixed at index 19; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_RFID_TIMEOUT : DWordParam
    {
        public AG_RFID_TIMEOUT(uint iValue = 0) : base(19, iValue) { }
    }
}
