/*
 * A DWordParam fixed at index 28 whose value holds flags: POSITION_SMS_ENABLE is 1,
 * GOOGLELINK_SMS_ENABLE is 2, and both together are 3.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_OPTIONS : DWordParam
    {
        public const uint POSITION_SMS_ENABLE = 1;
        public const uint GOOGLELINK_SMS_ENABLE = 2;
        public AT_GPS_OPTIONS(uint iValue = 0) : base(28, iValue) { }
    }
}
