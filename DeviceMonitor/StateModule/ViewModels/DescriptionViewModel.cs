/*
 * Holds the device Description shown by the state view, rebuilt from the device type on each
 * Initialize call; SetProperty raises change notification so bindings pick up the new object.
 */
using Configurator.Logic.Device;
using Prism.Mvvm;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class DescriptionViewModel : BindableBase, IDescriptionViewModel, IInitializableView
    {
        private Description description;
        public Description Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        public DescriptionViewModel()
        {

        }

        public void Initialize(IDeviceModel deviceModel)
        {
            this.Description = new Description(deviceModel.DeviceType);
        }
    }
}
