/*
 * Creates an empty user of the requested format with the given id, either a BasicUser or an
 * AdvancedUser; any other UserType throws an ArgumentException.
 */
using System;
using Resources;

namespace Configurator.Logic.Device.Users
{
    public static class UserFactory
    {
        public static IUser GetUser(UserType userType, byte id)
        {
            IUser user = null;
            switch (userType)
            {
                case UserType.Basic:
                    user = new BasicUser(id);
                    break;

                case UserType.Advanced:
                    user = new AdvancedUser(id);
                    break;

                default:
                    throw new System.ArgumentException(Resource.UnknownUserType);
            }
            return user;
        }
    }
}
