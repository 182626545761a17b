/*
 * Builds the list of device inputs shown by the state view. Initialize replaces the whole
 * collection with one placeholder per input reported by the device capabilities, each marked
 * unknown with no state information.
 */
using Configurator.Logic.Device;
using Prism.Mvvm;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class InputsViewModel : BindableBase, IInputsViewModel, IInitializableView
    {
        private TrulyObservableCollection<Input> inputs;
        public TrulyObservableCollection<Input> Inputs
        {
            get { return inputs; }
            private set { SetProperty(ref inputs, value); }
        }

        public InputsViewModel()
        {

        }

        public void Initialize(IDeviceModel deviceModel)
        {
            Inputs = new TrulyObservableCollection<Input>();

            int inputsCount = deviceModel.Caps.InputCount;
            // Ids run from 1 to InputCount inclusive, so a count of 8 yields ids 1 to 8 and a
            // count of zero leaves the list empty.
            for (int i = 1; i <= inputsCount; i++)
            {
                Inputs.Add(GetDefaultInput(deviceModel.DeviceType, i));
            }
        }

        private Input GetDefaultInput(DeviceType deviceType, int id)
        {
            return new Input(DeviceHas.A1A8InputName(deviceType))
            {
                Id = id,
                State = InputState.NoInformation,
                Known = false
            };
        }
    }
}
