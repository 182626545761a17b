/*
 * Menu language as a byte parameter fixed at index 20.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_MENU_LANG : ByteParam
    {
        public GD30V2_MENU_LANG(byte value)
            : base(20, value)
        {
        }
    }
}
