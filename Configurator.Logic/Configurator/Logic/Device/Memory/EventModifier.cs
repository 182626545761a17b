/*
 * Event modifiers are pinned to values 2 to 7, declared out of numeric order, so the values
 * matter, not the positions.
 */
namespace Configurator.Logic.Device.Memory
{
    public enum EventModifier
    {
        EVENT_MODIFIER_POWER_STATUS = 6,
        EVENT_MODIFIER_POWER = 5,
        EVENT_MODIFIER_CONN_STATUS = 3,
        EVENT_MODIFIER_SQ = 2,
        EVENT_MODIFIER_BATT = 4,
        EVENT_MODIFIER_ACCELERATION = 7
    }
}
