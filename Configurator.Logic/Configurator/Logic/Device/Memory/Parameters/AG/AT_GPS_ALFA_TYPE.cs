/*
 * A WordParam fixed at index 8; the ushort value must be supplied.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AT_GPS_ALFA_TYPE : WordParam
    {
        public AT_GPS_ALFA_TYPE(ushort iValue) : base(8, iValue) { }
    }
}
