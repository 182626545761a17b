/*
 * DWordParam user settings: USER_CODE sits at 21 + n, so n = 3 gives 24, and USER_ACTIVENESS is
 * fixed at 32.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_USER_CODE : DWordParam
    {
        public GD30V2_USER_CODE(int n, uint value) : base(21 + n, value) { }
    }

    public class GD30V2_USER_ACTIVENESS : DWordParam
    {
        public GD30V2_USER_ACTIVENESS(uint value) : base(32, value) { }
    }
}
