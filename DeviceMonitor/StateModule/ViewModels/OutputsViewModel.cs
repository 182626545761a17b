/*
 * Builds the output list for the state view from the device capabilities: wired outputs first,
 * then wireless ones, all starting switched off. Each wireless output wraps an input carrying
 * default zone settings, so its zone status can be shown before the device reports anything.
 * Initialize replaces the whole collection on every call.
 */
using Configurator.Logic.Device;
using Domain.Device.Inputs.ResponseType;
using Domain.Device.Inputs.ZoneMode;
using Domain.Models;
using Prism.Mvvm;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class OutputsViewModel : BindableBase, IOutputsViewModel, IInitializableView
    {
        private TrulyObservableCollection<Output> outputs;
        public TrulyObservableCollection<Output> Outputs
        {
            get { return outputs; }
            private set { SetProperty(ref outputs, value); }
        }

        public OutputsViewModel(IDeviceInfoService deviceInfoService)
        {

        }

        public void Initialize(IDeviceModel deviceModel)
        {
            Outputs = new TrulyObservableCollection<Output>();

            int outputCount = deviceModel.Caps.OutputCount;
            int wirelessOutputCount = deviceModel.Caps.WirelessOutputCount;

            // Ids are one-based and continuous across both loops: with 4 wired and 2 wireless
            // outputs the wired ids are 1 to 4 and the wireless ones 5 and 6; zero counts simply
            // skip a loop.
            for (int i = 1; i <= outputCount; i++)
            {
                Outputs.Add(GetDefaultOutput(i));
            }

            for (int i = 1; i <= wirelessOutputCount; i++)
            {
                Outputs.Add(GetDefaultWirelessOutput(outputCount + i));
            }
        }

        private Output GetDefaultOutput(int id)
        {
            // Wired placeholder; its state stays Off until updated.
            return new Output()
            {
                Id = id,
                State = OutputState.Off
            };
        }

        private OutputWireless GetDefaultWirelessOutput(int id)
        {
            // Default zone settings are normally open with an instant response and a status byte of
            // zero until the device reports.
            ZoneMultiStatus zoneMultiStatus = new ZoneMultiStatus()
            {
                ZoneMode = new InputZoneMode()
                {
                    Type = InputZoneModeType.NO
                },
                ZoneType = new InputResponseTypeModel() 
                { 
                    Type = InputResponseType.Instant
                },
                ZoneStatusByte = new ZoneStatusByte()
                {
                    Value = 0
                }
            };

            // The wrapped input gets the same id as its output and is flagged unknown with no
            // state information, so wireless outputs start from the same blank state as the inputs
            // list.
            OutputWireless output = new OutputWireless(new Input(false)
            {
                Id = id,
                State = InputState.NoInformation,
                Known = false,
                ZoneMultiStatus = zoneMultiStatus
            })
            {
                Id = id,
                State = OutputState.Off
            };

            return output;
        }
    }
}
