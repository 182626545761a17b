/*
 * An internal ByteList with fixed arguments 0, 9 and true, usable only inside this assembly.
 */
using Configurator.Logic.Device.Memory.Parameters.AG;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    internal class GD30V2_TEST_MODIFIERS : ByteList
    {
        public GD30V2_TEST_MODIFIERS() : base(0, 9, true) { }
    }
}
