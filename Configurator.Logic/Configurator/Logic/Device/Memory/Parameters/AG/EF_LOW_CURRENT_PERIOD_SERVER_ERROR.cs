/*
 * A DWordParam fixed at index 42, one above EF_LOW_CURRENT_PERIOD_SERVER_OK at 41.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class EF_LOW_CURRENT_PERIOD_SERVER_ERROR : DWordParam
    {
        public EF_LOW_CURRENT_PERIOD_SERVER_ERROR(uint iValue = 0) : base(42, iValue) { }
    }
}
