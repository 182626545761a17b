/*
 * A DWordParam fixed at index 27; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_TIMEOUT : DWordParam
    {
        public AT_GPS_TIMEOUT(uint iValue = 0) : base(27, iValue) { }
    }
}
