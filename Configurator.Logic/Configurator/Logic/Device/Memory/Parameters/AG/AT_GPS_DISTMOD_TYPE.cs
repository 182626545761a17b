/*
 * A DWordParam at index 35 plus accuracy: accuracy 0 gives 35, accuracy 2 gives 37.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_DISTMOD_TYPE : DWordParam
    {
        public AT_GPS_DISTMOD_TYPE(uint iValue, int accuracy) : base((35 + accuracy), iValue) { }
    }
}
