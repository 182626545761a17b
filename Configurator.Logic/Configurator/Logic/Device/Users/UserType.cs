/*
 * User kinds, Basic and Advanced, fixed at 0 and 1.
 */
namespace Configurator.Logic.Device.Users
{
    public enum UserType
    {
        Basic = 0,
        Advanced = 1
    }
}
