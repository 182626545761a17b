/*
 * A DWordParam fixed at index 38, above the 35-plus-accuracy range of AT_GPS_DISTMOD_TYPE.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_HORIZONTALACC_TYPE : DWordParam
    {
        public AT_GPS_HORIZONTALACC_TYPE(uint iValue = 0) : base(38, iValue) { }
    }
}
