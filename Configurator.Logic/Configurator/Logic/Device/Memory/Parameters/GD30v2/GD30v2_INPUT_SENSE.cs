/*
 * A read-only indexer over a DtaParam at index 2. It returns the signed int that
 * Functions.getBEInt reads at byte offset idx * 4.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_INPUT_SENSE : DtaParam
    {
        public GD30V2_INPUT_SENSE() : base(2, true) { }
        public int this[int idx] { get { return Functions.getBEInt(Value, idx * 4); }}
    }
}
