namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for view model of the configuration window
    /// </summary>
    public interface IConfigurationWindowViewModel
    {
    }
}
