namespace Configurator.Logic.Connection.Snap
{
    /// <summary>
    /// Defines the available users that can connect to modules.
    /// </summary>
    public enum AuthUser
    {
        /// <summary>
        /// Flag values, one bit per user, so several users can be combined with bitwise OR.
        /// </summary>
        USER_NONE = 0,
        USER_SERVICE = (1 << 0),          // service
        USER_INSTALLER = (1 << 1),
        /// <summary>
        /// Bit 2, value 4; a new user must take the next free bit (8) to stay combinable.
        /// </summary>
        USER_FIRMWARE = (1 << 2),       // firmware upgrade
    }
}
