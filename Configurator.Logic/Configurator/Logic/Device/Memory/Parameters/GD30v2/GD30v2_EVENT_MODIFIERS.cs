/*
 * Fixes the ByteList constructor arguments at 0, 10 and true, so a caller creates it without
 * arguments.
 */
using Configurator.Logic.Device.Memory.Parameters.AG;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_EVENT_MODIFIERS : ByteList
    {
        public GD30V2_EVENT_MODIFIERS() : base(0, 10, true) { }
    }
}
