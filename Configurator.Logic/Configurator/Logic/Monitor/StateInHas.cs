/*
 * Two states with explicit numbers: SettingPreventionOverrided = 0 and SettingPrevention = 1.
 */
namespace Configurator.Logic.Monitor
{
    public enum StateInHas
    {
        SettingPreventionOverrided = 0,
        SettingPrevention = 1
    }
}
