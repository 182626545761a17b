/*
 * Groups parameters by purpose; values are implicit, from None = 0 through PhoneLine = 10, in
 * declaration order.
 */
namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Group of parameters.
    /// </summary>
    public enum ParamGroup
    {
        None,
        Access,
        AccessServerPrimary,
        AccessServerSecondary,
        AccessAPN,
        Inputs,
        Options,
        Monitoring,
        Restrictions,
        Watchdog,
        PhoneLine
    }
}
