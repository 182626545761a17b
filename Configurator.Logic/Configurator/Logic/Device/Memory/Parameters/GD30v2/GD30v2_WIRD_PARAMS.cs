/*
 * Four WordParam settings holding ushort values at indices 0 to 3. The SECONDARY0 server port
 * follows the plain server port at 2.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PSTN_DIALTONE_FREQUENCY : WordParam
    {
        public GD30V2_PSTN_DIALTONE_FREQUENCY(ushort value) : base(0, value) { }
    }

    public class GD30V2_DEVICE_TYPE : WordParam
    {
        public GD30V2_DEVICE_TYPE(ushort value) : base(1, value) { }
    }

    public class GD30V2_SERVER_PORT : WordParam
    {
        public GD30V2_SERVER_PORT(ushort value) : base(2, value) { }
    }

    public class GD30V2_SERVER_PORT_SECONDARY0 : WordParam
    {
        public GD30V2_SERVER_PORT_SECONDARY0(ushort value) : base(3, value) { }
    }
}
