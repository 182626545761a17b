/*
 * A DWordParam at index 29 plus accuracy; accuracy 2 gives 31, just below AT_GPS_GAMMA_TYPE's 32.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_SMAX_TYPE : DWordParam
    {
        public AT_GPS_SMAX_TYPE(uint iValue, int accuracy) : base((29 + accuracy), iValue) { }
    }
}
