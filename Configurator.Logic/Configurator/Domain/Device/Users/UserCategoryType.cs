/*
 * User categories, numbered implicitly from Regular = 0 to Installer = 3.
 */
namespace Domain.Device.Users
{
    public enum UserCategoryType
    {
        Regular,
        Administrator,
        NoDisarm,
        Installer
    }
}
