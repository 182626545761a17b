/*
 * Internal tab contract: set up with an optional device model, localize, fill the GUI from a
 * device, write it back, and validate.
 */
using System.Globalization;
using Configurator.Logic.Device;

namespace Configurator.Tabs
{
    internal interface IConfigurationTab
    {
        void InitTab(IDeviceModel deviceModel = null);
        void InitLocale(CultureInfo cu);
        void PopulateGUI(Memory.Device device);
        void CreateMemory(Memory.Device device);
        bool ValidateConfig();
    }
}
