/*
 * A DWordParam fixed at index 25, between AT_GPS_HEADING (24) and AT_GPS_LENGTH (26).
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_VELOCITY_THRESHOLD : DWordParam
    {
        public AT_GPS_VELOCITY_THRESHOLD(uint iValue = 0) : base(25, iValue) { }
    }
}
