namespace DeviceMonitor.StateModule.ViewModels
{
    /// <summary>
    /// The port bar's view model (port choice, Play/Stop, defined ports), registered once so the
    /// port view and its callers share it.
    /// </summary>
    public interface IPortViewModel
    {
    }
}
