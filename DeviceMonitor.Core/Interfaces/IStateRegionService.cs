using Configurator.Logic.Device;

namespace DeviceMonitor.Core.Interfaces
{
    ///<summary>
    /// State region service
    ///</summary>
    public interface IStateRegionService
    {
        /// <summary>
        /// prepares region with informating views
        /// </summary>
        /// <param name="deviceModel">device model</param>
        void AddViews(IDeviceModel deviceModel);
    }
}
