/*
 * Turns monitor events from a device into updates of the status, inputs, outputs, partitions and
 * description view models, then adds a log entry for each. Execute is the entry point: it loads
 * the event list, then on the UI dispatcher passes the event through six handlers in a fixed
 * order. Each handler except the first checks the event's runtime type and returns at once if the
 * event is not its kind. A description of another device type throws NewDeviceException, which
 * Execute rethrows, skipping the remaining handlers and the log entry. GetDeviceType is a separate
 * path that only reads a description event to identify the device.
 */
using System;
using System.Windows.Media;
using System.Windows;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Monitor.MonitorTypes;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;
using DeviceMonitor.StateModule.ViewModels;
using Prism.Mvvm;
using Domain.Models.MultiStatusModels;
using Domain.Device.Inputs.ZoneMode;
using Domain.Models;
using Domain.Device.Inputs.ZoneMode.Decorators;
using Domain.Device.Inputs.ResponseType;

namespace DeviceMonitor.Core.Services.Mocks
{
    /// <summary>
    /// Apart from the counter, all displayed state lives in the view models passed to the
    /// constructor, which this class changes in place rather than replacing.
    /// </summary>
    public class EventExecutorServiceMock : IEventExecutorService
    {
        #region Fields

        /// <summary>
        /// Used both to load the per-device event list and, in AddEventToLog, to turn an event into
        /// log text, so the loaded list decides how log lines read.
        /// </summary>
        private IDeviceEventManager deviceEventManager;
        /// <summary>
        /// Read only by the description handler, to compare the reported device type with the
        /// device model it returns.
        /// </summary>
        private IDeviceInfoService deviceInfoService;
        /// <summary>
        /// These view models are the targets of every update; their Inputs, Outputs and Partitions
        /// collections are indexed directly, so their sizes limit which event numbers and bits can
        /// be applied.
        /// </summary>
        private IStatusViewModel statusViewModel;
        private IInputsViewModel inputsViewModel;
        private IOutputsViewModel outputsViewModel;
        private IPartitionsViewModel partitionsViewModel;
        private IDescriptionViewModel descriptionViewModel;
        private ILogViewModel logViewModel;

        /// <summary>
        /// Starts at -1 so the first multi-status event raises it to 0.
        /// </summary>
        private int number = -1;

        #endregion

        /// <summary>
        /// Only stores the collaborators; nothing is checked or loaded until the first event
        /// arrives.
        /// </summary>
        public EventExecutorServiceMock(IDeviceEventManager deviceEventManager, IDeviceInfoService deviceInfoService, IStatusViewModel statusViewModel,
            IInputsViewModel inputsViewModel, IOutputsViewModel outputsViewModel, IPartitionsViewModel partitionsViewModel,
            IDescriptionViewModel descriptionViewModel, ILogViewModel logViewModel)
        {
            this.deviceEventManager = deviceEventManager;
            this.deviceInfoService = deviceInfoService;
            this.statusViewModel = statusViewModel;
            this.inputsViewModel = inputsViewModel;
            this.outputsViewModel = outputsViewModel;
            this.partitionsViewModel = partitionsViewModel;
            this.descriptionViewModel = descriptionViewModel;
            this.logViewModel = logViewModel;
        }

        #region IEventExecutorService Implementation

        /// <summary>
        /// Only a description event identifies the device; every other event yields Unknown and
        /// leaves the loaded event list unchanged.
        /// </summary>
        public Configurator.Logic.Device.DeviceType GetDeviceType(MonitorEvent monitorEvent)
        {
            // NONE is the result for every event that is not a description.
            var deviceType = Configurator.Logic.Device.DeviceType.NONE;

            if (monitorEvent is MonitorEventDesc)
            {
                var monitorEventDesc = monitorEvent as MonitorEventDesc;
                // The same call with the same arguments, including the final 0, is made in
                // DoActionForMonitorEventDesc, so both methods resolve a given description to the
                // same type.
                deviceType = Configurator.Logic.Device.DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(monitorEventDesc.ProductId, monitorEventDesc.ProductVersion, monitorEventDesc.SoftModules, 0);
                // Loading the event list is a side effect of identification, so passing a
                // description here changes the list used later for log text.
                deviceEventManager.LoadEventsListForDevice(deviceType);
            }
            return deviceType;
        }

        /// <summary>
        /// Dispatcher.Invoke blocks the calling thread until all six handlers have finished, so
        /// events are applied one at a time in arrival order.
        /// </summary>
        public void Execute(MonitorEvent monitorEvent)
        {
            // Each call loads the CPX200NWB event list, whatever list GetDeviceType may have
            // loaded before.
            deviceEventManager.LoadEventsListForDevice(Configurator.Logic.Device.DeviceType.CPX200NWB);

            try
            {
                // The view-model updates run on the UI thread and are awaited, so exceptions
                // thrown inside them reach the catch below.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Runs for every event type, so date and signal are refreshed even for events
                    // that the later handlers ignore.
                    DoActionForMonitorEvent(monitorEvent);
                    DoActionForMonitorEventEvent(monitorEvent);
                    DoActionForMonitorEventWireless(monitorEvent);
                    // If this throws NewDeviceException, the status and multi-status handlers and
                    // the log entry are skipped, and updates made by the earlier handlers are not
                    // undone.
                    DoActionForMonitorEventDesc(monitorEvent);
                    DoActionForMonitorEventStatus(monitorEvent);
                    DoActionForMonitorEventMultiStatus(monitorEvent);
                }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                
                // The log entry is added synchronously, after the state updates have been applied.
                AddEventToLog(monitorEvent);
            }
            catch (Exception ex)
            {
                // Only device exceptions are rethrown; any other failure is dropped and the event
                // is lost.
                if (ex is DeviceException || ex is NewDeviceException)
                    throw ex;
            }
        }

        #endregion

        #region private functions

        private void DoActionForMonitorEvent(MonitorEvent monitorEvent)
        {
            // Applied to every event, since each carries its own timestamp.
            statusViewModel.Status.DateTime = monitorEvent.DateTime;
            // Scales a signal of 0..32 to a percentage, e.g. 16 * 100 / 32 = 50; integer division
            // truncates, so 1 gives 3.
            statusViewModel.Status.Signal.Value = monitorEvent.Signal * 100 / 32;
        }

        /// <summary>
        /// Each case either sets the input's main State or adds or removes an additional flag, so
        /// alarm and bypass markers can coexist with Violation, Lock or Tamper.
        /// </summary>
        private void DoActionForMonitorEventEvent(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventEvent))
                return;

            var monitorEventEvent = monitorEvent as MonitorEventEvent;
            switch (monitorEventEvent.Type)
            {
                case Configurator.Logic.Monitor.EventDataType.InputArm:
                    // Event numbers are 1-based while the list is 0-based; a number of 0 or above
                    // the input count throws.
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].State = InputState.Violation;
                    break;
                case Configurator.Logic.Monitor.EventDataType.InputLock:
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].State = InputState.Lock;
                    break;
                case Configurator.Logic.Monitor.EventDataType.InputTamper:
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].State = InputState.Tamper;
                    break;
                case Configurator.Logic.Monitor.EventDataType.InputDisarm:
                // All three set NoViolation whatever the previous state was, e.g. a TamperRestore
                // on an input shown as Lock leaves it as NoViolation.
                case Configurator.Logic.Monitor.EventDataType.InputUnlock:
                case Configurator.Logic.Monitor.EventDataType.TamperRestore:
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].State = InputState.NoViolation;
                    break;
                case Configurator.Logic.Monitor.EventDataType.ViolationBeginBypass:
                    // Additional states change independently of State, so a bypass flag set here
                    // survives a later InputArm or InputDisarm on the same input.
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].AddAdditionalState(AdditionalInputStates.Bypassed);
                    break;
                case Configurator.Logic.Monitor.EventDataType.ViolationEndBypass:
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].RemoveAdditionalState(AdditionalInputStates.Bypassed);
                    break;
                case Configurator.Logic.Monitor.EventDataType.ViolationBeginAlarm:
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].AddAdditionalState(AdditionalInputStates.Alarm);
                    break;
                case Configurator.Logic.Monitor.EventDataType.ViolationEndAlarm:
                    inputsViewModel.Inputs[monitorEventEvent.Number - 1].RemoveAdditionalState(AdditionalInputStates.Alarm);
                    break;

                default:
                    break;
            }

            // A second switch because output events index the outputs list, not the inputs list.
            switch (monitorEventEvent.Type)
            {
                case Configurator.Logic.Monitor.EventDataType.OutputOn:
                    outputsViewModel.Outputs[monitorEventEvent.Number - 1].State = OutputState.On;
                    break;
                case Configurator.Logic.Monitor.EventDataType.OutputOff:
                    outputsViewModel.Outputs[monitorEventEvent.Number - 1].State = OutputState.Off;
                    break;
                default:
                    break;
            }
        }

        private void DoActionForMonitorEventWireless(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventWireless))
                return;

            var monitorEventWireless = monitorEvent as MonitorEventWireless;
            switch (monitorEventWireless.Type)
            {
                // Number follows the same 1-based rule as in DoActionForMonitorEventEvent, so
                // wireless event 1 updates the first input.
                case Configurator.Logic.Monitor.EventDataType.InputArm:
                case Configurator.Logic.Monitor.EventDataType.InputDisarm:
                case Configurator.Logic.Monitor.EventDataType.InputLock:
                case Configurator.Logic.Monitor.EventDataType.InputUnlock:
                case Configurator.Logic.Monitor.EventDataType.InputTamper:
                case Configurator.Logic.Monitor.EventDataType.TamperRestore:
                    // Only input-related wireless events carry a signal level worth showing for
                    // that input.
                    inputsViewModel.Inputs[monitorEventWireless.Number - 1].SignalStrength = monitorEventWireless.SignalLevel;
                    break;
                default:
                    break;
            }
        }

        private void DoActionForMonitorEventDesc(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventDesc))
                return;

            var monitorEventDesc = monitorEvent as MonitorEventDesc;

            // A serial number of 0 is treated as an empty description and ignored.
            if (monitorEventDesc.SerialNumber == 0)
                return;

            // Recognition is repeated here instead of reusing GetDeviceType, so this handler works
            // even when GetDeviceType was never called.
            var deviceType = Configurator.Logic.Device.DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(monitorEventDesc.ProductId, monitorEventDesc.ProductVersion, monitorEventDesc.SoftModules, 0);

            // A description from a different device type stops processing so the screens are not
            // filled with another device's data.
            if (deviceType != deviceInfoService.GetDeviceModel().DeviceType)
                throw new NewDeviceException(Resources.Resource.WrongDeviceType + " [" + deviceType.ToString() + ", " + deviceInfoService.GetDeviceModel().DeviceType + "]");
               
            // These fields are written only after the type check passes, so a rejected description
            // leaves the previously shown values in place.
            descriptionViewModel.Description.Type = deviceType.ToString();
            descriptionViewModel.Description.SN = monitorEventDesc.SerialNumber.ToString();
            // Firmware and board versions go through the same two steps, GetFirmware then
            // ParseVersionNumber, and are shown as text.
            descriptionViewModel.Description.Firmware = FirmwareHelper.ParseVersionNumber(FirmwareHelper.GetFirmware(monitorEventDesc.FirmwareVersion)).ToString();
            descriptionViewModel.Description.Hardware = FirmwareHelper.ParseVersionNumber(FirmwareHelper.GetFirmware(monitorEventDesc.BoardVersion)).ToString();
        }

        private void DoActionForMonitorEventStatus(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventStatus))
                return;

            var monitorEventStatus = monitorEvent as MonitorEventStatus;

            // Bit 0 is skipped: input 1 maps to bit 1 (value 2), input 2 to bit 2, and so on.
            ushort bitCounter = 2;

            foreach (var input in inputsViewModel.Inputs)
            {
                // A clear bit means no violation, and likewise a clear tamper bit means no tamper.
                var violation = ((monitorEventStatus.Inputs & bitCounter) == 0);
                var tamper = ((monitorEventStatus.InputTampers & bitCounter) == 0);
                
                // Unlike the two lines above, a set lock bit means the input is locked.
                var lockStatus = ((monitorEventStatus.Lock & bitCounter) != 0);
                
                // Lock takes precedence over violation and tamper.
                if (lockStatus)
                {
                    input.State = InputState.Lock;
                }
                else if (violation && tamper)
                {
                    // Reached only when both bits are clear, where tamper is true, so the input
                    // shows NoViolation.
                    input.State = tamper ? InputState.NoViolation : InputState.Tamper;
                }
                else
                {
                    // Here one of the two bits is set: with Inputs = 2, InputTampers = 0 and Lock
                    // = 0, input 1 gets violation false and tamper true, so it shows Violation;
                    // with InputTampers = 2 it shows Tamper.
                    input.State = tamper ? InputState.Violation : InputState.Tamper;
                }

                // A ushort overflows to 0 after bit 15, which ends the loop, so at most 15 inputs
                // are updated.
                bitCounter *= 2;
                if (bitCounter == 0)
                    break;
            }

            // Outputs are handled after all inputs, by their own loop that runs exactly three
            // times whatever the input count is.
            var bitData = monitorEventStatus.Outputs;
            int outputBit = 2;
            var outputIndex = 0;
            // Bits 1 to 3 (values 2, 4, 8) map to the first three outputs; fewer than three
            // outputs throws.
            while (outputBit <= 8)
            {
                outputsViewModel.Outputs[outputIndex].State = ((bitData & outputBit)) == 0 ? OutputState.Off : OutputState.On;
                outputBit *= 2;
                outputIndex++;
            }

            // The voltage arrives in millivolts, e.g. 12500 shows as 12.5 V.
            statusViewModel.Status.AC.Value = monitorEventStatus.AcVoltage / 1000.0;
        }

        private void DoActionForMonitorEventMultiStatus(MonitorEvent monitorEvent)
        {
             if (!(monitorEvent is Domain.Monitor.MonitorTypes.MonitorEventMultiStatus))
                return;

            var MonitorEventMultiStatus = monitorEvent as Domain.Monitor.MonitorTypes.MonitorEventMultiStatus;

            // All inputs are reset first so that inputs absent from the packages show as unused.
            foreach (var input in inputsViewModel.Inputs)
            {
                // Additional states are cleared here too, because the Alarm_fs and Bypass_fs
                // packages only add flags and never remove them.
                input.ClearAdditionalState();
                input.State = InputState.Unused;
            }

            number += 1;

            foreach (var package in MonitorEventMultiStatus.Packages)
            {
                
                // Each received package is replaced by the same fixed zone record, so only the
                // ZoneMultiStatus branch runs.
                var package2 = new Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.Package
                {
                Type = Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ZoneStatus,
                Data = new ZoneMultiStatus
                {
                   SerialNumber = 68301362,
                   SecondsFromLastUpdate = 43,
                   DatabaseIdx = 23,
                   Zone = 5,
                   ZoneMode = new InputZoneModeWirelessDecorator(new InputZoneModeWiredDecorator(new InputZoneMode { Type = InputZoneModeType.Wireless })),
                   ZoneOptions = 5,
                   ZonePartitions = 4,
                   ZoneType = new InputResponseTypeModel{ Type = InputResponseType.ArmDisarm},
                   SignalStrength = 12,
                   ZoneStatusByte = new ZoneStatusByte{ Value = 255},
                   ExtraData = new ExtraData("T\t25.6\nP\t23")

                }
                
                };

                // The branches show how each package type is decoded; Data is cast to ulong for
                // the bit-mask and numeric types, and to ZoneMultiStatus for zone status.
                switch (package2.Type)
                {
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Alarms:
                        // Same layout as the status event: input n maps to bit n, starting at
                        // value 2.
                        var mask = 2ul;

                        foreach (var input in inputsViewModel.Inputs)
                        {
                            // A set bit forces Violation; a clear bit sets NoViolation only for
                            // known inputs not in Lock or Tamper, so a Lock or Tamper package
                            // earlier in the list survives an Alarms package, while a later one
                            // overrides it.
                            if (((ulong)package2.Data & mask) != 0)
                                input.State = InputState.Violation;
                            else
                                if (input.Known && input.State != InputState.Lock && input.State != InputState.Tamper)
                                input.State = InputState.NoViolation;

                            mask *= 2;
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Lock:
                        mask = 2ul;
                        foreach (var input in inputsViewModel.Inputs)
                        {
                            // Lock only sets and never clears; inputs whose bit is clear keep what
                            // earlier packages or the reset gave them.
                            if (((ulong)package2.Data & mask) != 0)
                                input.State = InputState.Lock;
                            mask *= 2; 
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Tamper:
                        mask = 2ul;
                        foreach (var input in inputsViewModel.Inputs)
                        {
                            if (((ulong)package2.Data & mask) != 0)
                                input.State = InputState.Tamper;
                            mask *= 2;
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.OutputsAlarms:
                        {
                        // Decoded like the status event's outputs: values 2, 4 and 8 drive the
                        // first three outputs, e.g. 6 turns outputs 1 and 2 on and output 3 off.
                        var bitDataOutputs = (ulong)package2.Data;
                        int bitCounterOutputs = 2;

                        var index = 0;
                        while (bitCounterOutputs <= 8)
                        {
                            outputsViewModel.Outputs[index].State = ((bitDataOutputs & (ulong) bitCounterOutputs)) == 0 ? OutputState.Off : OutputState.On;
                            bitCounterOutputs *= 2;
                            index++;
                        }
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.BatteryVoltage:
                        // Converted from millivolts to volts like the AC value, e.g. 13800 shows
                        // as 13.8.
                        statusViewModel.Status.Battery.Value = (ulong)package2.Data / 1000.0;
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ACVoltage:
                        statusViewModel.Status.AC.Value = (ulong)package2.Data / 1000.0;
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.MobileTech:
                        // The raw number is cast straight to MobileTechType, so a value with no
                        // named member is stored as a plain number.
                        statusViewModel.Status.Signal.MobileTech = (MobileTechType)(int)((ulong)package2.Data);
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ServerConn:
                        // Any non-zero value counts as connected; only 0 gives Disconnected.
                        statusViewModel.Status.Server.ServerStatusType = ((ulong)package2.Data) > 0 ? ServerStatusType.Connected : ServerStatusType.Disconnected;
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.PartitionStatus:
                        // The low nibble holds the first partition's mode, the high nibble the
                        // second, e.g. 0x21 gives 1 and 2.
                        var armingMode1 = (ulong)package2.Data & 0x0f;
                        var armingMode2 = ((ulong)package2.Data & 0xf0) >> 4;

                        // Only the first two partitions are set, and the indexing throws if the
                        // view model holds fewer than two.
                        partitionsViewModel.Partitions[0].State = (PartitionState)armingMode1;
                        partitionsViewModel.Partitions[1].State = (PartitionState)armingMode2;
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Alarm_fs:
                        mask = 2ul;

                        foreach (var input in inputsViewModel.Inputs)
                        {
                            // Like Bypass_fs below, this only adds the flag for set bits; removal
                            // relies on the reset at the top of the method.
                            if (((ulong)package2.Data & mask) != 0)
                                input.AddAdditionalState(AdditionalInputStates.Alarm);
                            mask *= 2;
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Bypass_fs:
                        mask = 2ul;

                        foreach (var input in inputsViewModel.Inputs)
                        {
                            if (((ulong)package2.Data & mask) != 0)
                                input.AddAdditionalState(AdditionalInputStates.Bypassed);
                            mask *= 2;
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ZoneStatus:
                        // The whole record is handed to the input; with the record built above,
                        // Zone 5 writes Inputs[5], the sixth input.
                        var zoneMultiStatus = (ZoneMultiStatus)package2.Data;
                        // The zone number is used directly as a 0-based index, unlike event
                        // numbers, which are 1-based.
                        inputsViewModel.Inputs[zoneMultiStatus.Zone].ZoneMultiStatus = zoneMultiStatus;
                        break;                   
                }
                
            }
        }

        private void AddEventToLog(MonitorEvent monitorEvent)
        {
            // Blocks until the entry is added, at background priority, so it waits for
            // higher-priority UI work.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Colour, text and both visibility flags come from the event itself, and the text
                // is built with the event list that Execute loaded.
                logViewModel.AddNewEvent(new LogEvent
                {
                    Foreground = new SolidColorBrush(monitorEvent.GetColorForLogGUI()),
                    Text = monitorEvent.ToString(deviceEventManager) + Environment.NewLine,
                    ShowOnLog = monitorEvent.ShowOnLog(),
                    SaveToFile = monitorEvent.SaveToFile()
                });

            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        #endregion
    }
}
