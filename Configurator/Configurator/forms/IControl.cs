/*
 * Localizable control contract: Init, optionally in installer mode with a default device, then
 * load from and save to a device.
 */
using Configurator.Localization;
using Memory;

namespace Configurator.Forms
{
    public interface IControl : ILocalizableControl
    {
        void Init(bool withInstallerMode = false, Device defaultDEvice = null);
        void LoadData(Device device);
        void SaveData(Device device);
    }
}
