/*
 * A DWordParam at index 32 plus accuracy; for example, accuracy 1 gives 33.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_GAMMA_TYPE : DWordParam
    {
        public AT_GPS_GAMMA_TYPE(uint iValue, int accuracy) : base((32 + accuracy), iValue) { }
    }
}
