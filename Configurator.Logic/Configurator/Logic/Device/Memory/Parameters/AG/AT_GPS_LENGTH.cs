/*
 * A DWordParam fixed at index 26; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_LENGTH : DWordParam
    {
        public AT_GPS_LENGTH(uint iValue = 0) : base(26, iValue) { }
    }
}
