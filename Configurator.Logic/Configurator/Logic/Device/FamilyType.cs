namespace Configurator.Logic.Device
{
    /// <summary>
    ///  Defines the type of device info to expect.
    /// </summary>
    public enum FamilyType
    {
        /// <summary>
        /// Values are explicit; 0x5 is not assigned.
        /// </summary>
        LX = 0x1,
        AG = 0x2,
        PX = 0x3,
        GD = 0x4,
        CP = 0x6
    }
}
