/*
 * Builds the display name of a user slot from its number. The model's user count sets the valid
 * range, and models with advanced user options get an A1–A8 style number.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory;
using Resources;
namespace Configurator.Logic.Device
{
    public static class Info
    {
        public static string GetUserDefaultName(short userNumber, DeviceType deviceType)
        {
            string number;

            int usersCount = DeviceCapsFactory.GetDeviceCaps(deviceType).UsersCount;
            // The upper bound is inclusive. Numbers outside 0 to UsersCount give an empty name,
            // and 0 gives the administrator name.
            if ((userNumber < 0) ||(userNumber > usersCount))
            {
                return "";
            }

            if (DeviceHas.AdvancedUserOptions(deviceType))
            {
                number = Functions.ConvertNumberToA1A8StandardX2(userNumber);
            }
            else
            {
                number = userNumber.ToString();
            }

            return (userNumber == 0) ? Resource.Admin : Resource.User + " " + number;
        }
    }
}
