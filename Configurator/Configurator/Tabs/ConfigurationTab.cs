/*
 * Names the seven configuration tabs, with values 0 to 6 in order.
 */
namespace Configurator.Tabs
{
    public enum ConfigurationTab
    {
        Access,
        Transmission,
        DeviceParameters,
        Monitoring,
        Restrictions,
        Notifications,
        LinkControl,
    }
} 
