/*
 * Reuses EVENT_OPTIONS with the given event count, then sets Index to 11 after the base
 * constructor has run, so 11 holds whatever the base assigned.
 */
using Configurator.Logic.Device.Memory.Parameters.LX;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_EVENT_OPTIONS : EVENT_OPTIONS { public GD30V2_EVENT_OPTIONS(ushort usNrOfeEvents)
            : base(usNrOfeEvents) { Index = 11; }
    }
}
