/*
 * Gives analog input 1 a DtaParam at index 7 with state codes 0, 1 and 2. Analog input 2 is an
 * IntArrayParam at index 8 and has no such codes.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.LX;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_INPUT_ANALOG1_STATE : DtaParam
    {
        public const int STATE_NORMAL = 0;
        public const int STATE_ALARM = 1;
        public const int STATE_TAMPER = 2;
        public GD30V2_INPUT_ANALOG1_STATE() : base(7, true) { }
    }
    public class GD30V2_INPUT_ANALOG2_STATE : IntArrayParam { public GD30V2_INPUT_ANALOG2_STATE() : base(8, true) { } }
}
