namespace Configurator.Devices.Wireless
{
    /// <summary>
    /// Marks a wireless input (sensor) device info.
    /// </summary>
    public interface IWilessInput : IWirelessDeviceInfo
    {
    }

    /// <summary>
    /// Marks a wireless remote (key fob) device info.
    /// </summary>
    public interface IWilessRemote : IWirelessDeviceInfo
    {
    }

    /// <summary>
    /// Marks a wireless output device info.
    /// </summary>
    public interface IWilessOutput : IWirelessDeviceInfo
    {
    }

    /// <summary>
    /// Marks a device info whose serial prefix matches no known device.
    /// </summary>
    public interface IWiLessUnknown : IWirelessDeviceInfo
    {
    }
}
