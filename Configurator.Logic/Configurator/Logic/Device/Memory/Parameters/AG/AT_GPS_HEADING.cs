/*
 * A DWordParam fixed at index 24; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_HEADING : DWordParam
    {
        public AT_GPS_HEADING(uint iValue = 0) : base(24, iValue) { }
    }
}
