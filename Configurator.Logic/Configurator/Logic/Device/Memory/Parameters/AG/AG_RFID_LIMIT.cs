/*
 * A DWordParam fixed at index 20, after AG_RFID_TIMEOUT at 19.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_RFID_LIMIT : DWordParam
    {
        public AG_RFID_LIMIT(uint iValue = 0) : base(20, iValue) { }
    }
}
