/*
 * Applies monitor events from the device to the UI view models and to the event log. Execute hands
 * each event, on the UI dispatcher, to a chain of handlers, and each handler acts only on its own
 * event subtype. Description events refresh the device description, and event or wireless events
 * change single inputs or outputs. Status and multi-status events rewrite input, output, voltage,
 * partition and server state, and communication or state events set the server indicator. The
 * event is then logged; events the event manager marks as delayed are held back until a later call
 * flushes them. Wireless input lookups and multi-status handling read a cached device model that
 * only GetDeviceType sets.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Monitor;
using Configurator.Logic.Monitor.MonitorTypes;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;
using DeviceMonitor.StateModule.ViewModels;
using Domain.Models;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace DeviceMonitor.Core.Services
{
    public class EventExecutorService : IEventExecutorService
    {
        private IDeviceEventManager deviceEventManager;
        private IEventAggregator eventAggregator;
        private IDeviceInfoService deviceInfoService;
        private IStatusViewModel statusViewModel;
        private IInputsViewModel inputsViewModel;
        private IOutputsViewModel outputsViewModel;
        private IPartitionsViewModel partitionsViewModel;
        private IDescriptionViewModel descriptionViewModel;
        private ILogViewModel logViewModel;

        /// <summary>
        /// The event held back by AddEventToLog while the event manager reports it as delayed, with
        /// its text kept in the next field. Null when nothing is pending.
        /// </summary>
        private MonitorEvent delayedMonitorEvent;
        private string delayedMonitorEventText = "";
        /// <summary>
        /// The cached model and type, written only by GetDeviceType. The model stays null until a
        /// description event yields a type other than NONE.
        /// </summary>
        private IDeviceModel _deviceModel;
        private DeviceType _deviceType;

        public EventExecutorService(IDeviceEventManager deviceEventManager, IEventAggregator eventAggregator, IDeviceInfoService deviceInfoService, IStatusViewModel statusViewModel, IInputsViewModel inputsViewModel, IOutputsViewModel outputsViewModel, IPartitionsViewModel partitionsViewModel, IDescriptionViewModel descriptionViewModel, ILogViewModel logViewModel)
        {
            this.deviceEventManager = deviceEventManager;
            this.eventAggregator = eventAggregator;
            this.deviceInfoService = deviceInfoService;
            this.statusViewModel = statusViewModel;
            this.inputsViewModel = inputsViewModel;
            this.outputsViewModel = outputsViewModel;
            this.partitionsViewModel = partitionsViewModel;
            this.descriptionViewModel = descriptionViewModel;
            this.logViewModel = logViewModel;
        }

        public DeviceType GetDeviceType(MonitorEvent monitorEvent)
        {
            // Stays at the enum's zero value for any event that is not a description. Such a call
            // also resets the cache whenever the cached type is not zero.
            DeviceType deviceType = 0;
            if (monitorEvent is MonitorEventDesc)
            {
                MonitorEventDesc mmonitorEventDesc = monitorEvent as MonitorEventDesc;
                deviceType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(mmonitorEventDesc.ProductId, mmonitorEventDesc.ProductVersion, mmonitorEventDesc.SoftModules);
                // The event list is reloaded on every description event, even when the type has
                // not changed.
                deviceEventManager.LoadEventsListForDevice(deviceType);
            }

            // The model is rebuilt only when the type changes, so repeated description events for
            // the same device keep the same model object.
            if (_deviceType != deviceType)
            {
                _deviceType = deviceType;

                if (deviceType != DeviceType.NONE)
                {
                    _deviceModel = DeviceModelFactory.GetDeviceModel(deviceType);
                }
                else
                {
                    _deviceModel = null;
                }
            }

            return deviceType;
        }

        public void Execute(MonitorEvent monitorEvent)
        {
            try
            {
                // State updates run on the UI thread at ContextIdle and are awaited, so exceptions
                // thrown inside them reach the catch below, and the log entry follows them.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    eventAggregator.GetEvent<EventRecievedEvent>().Publish(monitorEvent);
                    // Every handler is called for every event and checks the subtype itself. A
                    // handler that throws stops the handlers after it for this event, and the log
                    // entry is skipped as well.
                    DoActionForMonitorEvent(monitorEvent);
                    DoActionForMonitorEventEvent(monitorEvent);
                    DoActionForMonitorEventWireless(monitorEvent);
                    DoActionForMonitorEventDesc(monitorEvent);
                    DoActionForMonitorEventStatus(monitorEvent);
                    DoActionForMonitorEventMultiStatus(monitorEvent);
                    MonitorServerConnection(monitorEvent);
                }, DispatcherPriority.ContextIdle);
                // Runs after the dispatched block, outside it, and does its own dispatcher calls
                // at Background priority.
                AddEventToLog(monitorEvent);
            }
            catch (Exception exception)
            {
                // Only the two device exception types reach the caller; anything else is dropped,
                // so the event is silently lost.
                if (exception is DeviceException || exception is NewDeviceException)
                {
                    // If exception is public throw to client for handling
                    throw exception;
                }
            }
        }

        private void DoActionForMonitorEvent(MonitorEvent monitorEvent)
        {
            // The displayed clock is only resynchronised when it differs from the event time by
            // more than 500 ms in either direction, e.g. a 300 ms drift is left alone.
            var timeSpan = monitorEvent.DateTime - statusViewModel.Status.DateTime;
            if (Math.Abs(timeSpan.TotalMilliseconds) > 500)
            {
                statusViewModel.Status.DateTime = monitorEvent.DateTime;
            }

            // Scales the raw signal to a percentage, with 32 mapping to 100 and 16 to 50.
            statusViewModel.Status.Signal.Value = monitorEvent.Signal * 100 / 32;
        }

        /// <summary>
        /// Maps a zero-based line number to an Input. Numbers below the wired input count index the
        /// inputs list, and the next WirelessOutputCount numbers reach the Input of a wireless
        /// output placed after the wired outputs. Anything else gives null. For example, with 8
        /// inputs, OutputCount 4 and WirelessOutputCount 2, number 8 gives output 4's Input, 9
        /// gives output 5's, and 10 gives null. The device model is only read for numbers at or
        /// above the input count.
        /// </summary>
        private Input GetTargetInput(int number)
        {
            Input input = null;
            int inputCount = inputsViewModel.Inputs.Count;
            if (number >= 0 && number < inputCount)
            {
                input = inputsViewModel.Inputs[number];
            }
            else if ((number >= inputCount) && (number < inputCount + _deviceModel.Caps.WirelessOutputCount))
            {
                // Continuing the example, number 9 becomes 4 + 9 - 8 = 5 in the outputs list.
                int outputNumber = _deviceModel.Caps.OutputCount + number - inputCount;
                input = outputsViewModel.Outputs[outputNumber].Input;
            }

            return input;
        }

        private void DoActionForMonitorEventEvent(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventEvent))
            {
                return;
            }

            MonitorEventEvent monitorEventEvent = monitorEvent as MonitorEventEvent;

            EventDataType eventType = monitorEventEvent.Type;
            // A number of 0 in the message becomes -1, which matches no input or output, so the
            // event changes nothing.
            int number = monitorEventEvent.Number - 1;   // Zones are 1's based in event message

            // The event is first classified as an input or output event, and then the matching
            // target is updated. Types outside both lists fall through with no state change.
            bool isInput = false;
            bool isOutput = false;
            switch (eventType)
            {
                case EventDataType.InputArm:
                case EventDataType.InputDisarm:
                case EventDataType.InputLock:
                case EventDataType.InputUnlock:
                case EventDataType.InputTamper:
                case EventDataType.TamperRestore:
                case EventDataType.OpenViolation:
                case EventDataType.OpenViolationEnd:
                case EventDataType.DoorsClosingCountdown:
                case EventDataType.DoorsClosingEnd:
                    {
                        isInput = true;
                        break;
                    }
                case EventDataType.OutputOn:
                case EventDataType.OutputOff:
                    {
                        isOutput = true;
                        break;
                    }
            }

            if (isInput)
            {
                Input input = GetTargetInput(number);
                if (input != null)
                {
                    // Arm, lock, tamper and their restores replace the input's main state.
                    // Open-violation and doors-closing events only add or remove an additional
                    // state and leave the main state as it is.
                    switch (eventType)
                    {
                        case EventDataType.InputArm:
                            {
                                input.State = InputState.Violation;
                                break;
                            }
                        case EventDataType.InputLock:
                            {
                                input.State = InputState.Lock;
                                break;
                            }
                        case EventDataType.InputTamper:
                            {
                                input.State = InputState.Tamper;
                                break;
                            }
                        case EventDataType.InputDisarm:
                        case EventDataType.InputUnlock:
                        case EventDataType.TamperRestore:
                            {
                                input.State = InputState.NoViolation;
                                break;
                            }
                        case EventDataType.OpenViolation:
                            {
                                input.AddAdditionalState(Domain.Models.MultiStatusModels.AdditionalInputStates.OpenViolation);
                                break;
                            }
                        case EventDataType.OpenViolationEnd:
                            {
                                input.RemoveAdditionalState(Domain.Models.MultiStatusModels.AdditionalInputStates.OpenViolation);
                                break;
                            }
                        case EventDataType.DoorsClosingCountdown:
                            {
                                input.AddAdditionalState(Domain.Models.MultiStatusModels.AdditionalInputStates.DoorsClosing);
                                break;
                            }
                        case EventDataType.DoorsClosingEnd:
                            {
                                input.RemoveAdditionalState(Domain.Models.MultiStatusModels.AdditionalInputStates.DoorsClosing);
                                break;
                            }
                    }
                }
            }

            if (isOutput)
            {
                // Output events index the full output list directly by the event number, with none
                // of the wireless mapping that inputs get.
                Output output = (number >= 0) && (number < outputsViewModel.Outputs.Count) ? outputsViewModel.Outputs[number] : null;
                if (output != null)
                {
                    switch (eventType)
                    {
                        case EventDataType.OutputOn:
                            {
                                output.State = OutputState.On;
                                break;
                            }
                        case EventDataType.OutputOff:
                            {
                                output.State = OutputState.Off;
                                break;
                            }
                    }
                }
            }
        }

        private void DoActionForMonitorEventWireless(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventWireless))
            {
                return;
            }

            MonitorEventWireless monitorEventWireless = monitorEvent as MonitorEventWireless;

            EventDataType eventType = monitorEventWireless.Type;

            // Only these six input event types update signal strength; every other wireless event
            // is ignored here.
            if (eventType == EventDataType.InputArm
                || eventType == EventDataType.InputDisarm
                || eventType == EventDataType.InputLock
                || eventType == EventDataType.InputUnlock
                || eventType == EventDataType.InputTamper
                || eventType == EventDataType.TamperRestore)
            {
                int number = monitorEventWireless.Number - 1;   // Zones are 1's based in event message

                Input input = GetTargetInput(number);
                if (input != null)
                {
                    // Only the signal level is copied; the input's state is changed by the event
                    // handler, not here.
                    input.SignalStrength = monitorEventWireless.SignalLevel;
                }
            }
        }

        private void DoActionForMonitorEventDesc(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventDesc))
            {
                return;
            }

            MonitorEventDesc monitorEventDes = monitorEvent as MonitorEventDesc;

            // A description with serial number zero is ignored, so the previous description stays
            // on screen.
            if (monitorEventDes.SerialNumber == 0u)
            {
                return;
            }

            DeviceType deviceType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(monitorEventDes);

            descriptionViewModel.Description = new Models.Description(deviceType, monitorEventDes);
        }

        private void DoActionForMonitorEventStatus(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is MonitorEventStatus))
            {
                return;
            }

            MonitorEventStatus monitorEventStatus = monitorEvent as MonitorEventStatus;

            // Bit 0 is skipped; bit 1 is the first input and each later input takes the next bit.
            // For example, Inputs = 0x0006 marks the first two inputs as violated. The mask is a
            // ushort, so after the fifteenth input the doubling overflows to 0 and the loop stops,
            // leaving any further inputs unchanged.
            ushort index = 2;
            foreach (Input input in this.inputsViewModel.Inputs)
            {
                bool violation = (monitorEventStatus.Inputs & index) != 0x0000;
                bool tamper = (monitorEventStatus.InputTampers & index) != 0x0000;
                // The Lock mask is what goes into the third argument, named alarm.
                bool alarm = (monitorEventStatus.Lock & index) != 0x0000;

                input.SetInputStateFromStatus(violation, tamper, alarm);

                index = (ushort)(index * 2);
                if (index == 0)
                {
                    break;
                }
            }

            ushort a = monitorEventStatus.Outputs;
            int k = outputsViewModel.Outputs.Count;
            ushort b = 0x02;
            // Outputs use the same layout starting at bit 1. Past the fifteenth output, b has
            // wrapped to 0, so every remaining output is set Off.
            for (int i = 0; i < k; i++)
            {
                outputsViewModel.Outputs[i].State = ((a & b) != 0x0000) ? OutputState.On : OutputState.Off;

                b = (ushort)(b * 2);
            }

            // The raw values are divided by 1000, e.g. 13800 is shown as 13.8; the multi-status
            // handler scales its voltage packages the same way.
            statusViewModel.Status.AC.Value = monitorEventStatus.AcVoltage / 1000.0;
            statusViewModel.Status.Battery.Value = monitorEventStatus.BatteryVoltage / 1000.0;
        }

        private void DoActionForMonitorEventMultiStatus(MonitorEvent monitorEvent)
        {
            if (!(monitorEvent is Domain.Monitor.MonitorTypes.MonitorEventMultiStatus))
            {
                return;
            }

            // Packages are read in three passes. Zone status comes first, then the alarm, tamper
            // and lock masks, and last the per-input extras, outputs, voltages, server and
            // partition values. The order matters because the first pass clears the additional
            // states that the third pass sets again.
            Domain.Monitor.MonitorTypes.MonitorEventMultiStatus monitorEventMultiStatus = monitorEvent as Domain.Monitor.MonitorTypes.MonitorEventMultiStatus;

            // Counts every package, whatever its type, so a zone's position in the package list is
            // what serves as its line number when the model says to use the index.
            byte zoneIndex = 0;
            foreach (var package in monitorEventMultiStatus.Packages)
            {
                var packageType = package.Type;
                switch (packageType)
                {
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ZoneStatus:
                        {
                            ZoneMultiStatus zoneStatus = (ZoneMultiStatus)package.Data;

                            // Depending on the device model, the line number is either the package
                            // position or the zone number carried in the package.
                            byte inputOrZoneNumber = (_deviceModel.Has.ZoneStatusUseIndexAsLineNumber) ? zoneIndex : zoneStatus.Zone;
                            Input input = GetTargetInput(inputOrZoneNumber);
                            if (input != null)
                            {
                                // Clears extras such as open violation and doors closing; an
                                // InputsOpenViolation or InputsClosingCountdown package later in
                                // the same event sets them again.
                                input.ClearAdditionalState();
                                input.Known = true;
                                input.ZoneMultiStatus = zoneStatus;
                            }
                        }
                        break;
                }

                zoneIndex++;
            }

            ulong ARM = 0;
            ulong ALARM = 0;
            ulong TAMPER = 0;
            // Bit 0x01 records an alarms mask, 0x02 a tamper mask and 0x04 a lock mask. The masks
            // are applied only when all three have arrived in this event (0x07).
            byte inputStatusAvailable = 0x00;
            foreach (var package in monitorEventMultiStatus.Packages)
            {
                switch (package.Type)
                {
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Alarms:
                        {
                            ARM = (ulong)package.Data;
                            inputStatusAvailable = (byte)(inputStatusAvailable | 0x01);
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Tamper:
                        {
                            TAMPER = (ulong)package.Data;
                            inputStatusAvailable = (byte)(inputStatusAvailable | 0x02);
                        }
                        break;

                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.Lock:
                        {
                            ALARM = (ulong)package.Data;
                            inputStatusAvailable = (byte)(inputStatusAvailable | 0x04);
                        }
                        break;
                }
            }

            if (inputStatusAvailable == 0x07)
            {
                ulong index = 2;
                // Runs up to the model's input count through GetTargetInput, and uses the same bit
                // layout as the status event: bit 1 is the first input.
                for (int i = 0; i < _deviceModel.Caps.InputCount; i++)
                {
                    Input input = GetTargetInput(i);
                    if (input != null)
                    {
                        bool violation = (ARM & index) != 0;
                        bool alarm = (ALARM & index) != 0;
                        bool tamper = (TAMPER & index) != 0;
                        input.SetInputStateFromMultiStatus(violation, tamper, alarm);
                        index = (ulong)(index * 2);
                    }
                }
            }

            foreach (var package in monitorEventMultiStatus.Packages)
            {
                switch (package.Type)
                {
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.InputsOpenViolation:
                        {
                            // Bit 1 is the first input in the inputs list, and only inputs with
                            // their bit set gain the extra state; nothing is removed here.
                            ulong index = 2;
                            foreach (var input in inputsViewModel.Inputs)
                            {
                                if (((ulong)package.Data & index) != 0)
                                {
                                    input.AddAdditionalState(Domain.Models.MultiStatusModels.AdditionalInputStates.OpenViolation);
                                }

                                index = (ulong)(index * 2);
                            }
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.InputsClosingCountdown:
                        {
                            ulong index = 2;
                            foreach (var input in inputsViewModel.Inputs)
                            {
                                if (((ulong)package.Data & index) != 0)
                                {
                                    input.AddAdditionalState(Domain.Models.MultiStatusModels.AdditionalInputStates.DoorsClosing);
                                }

                                index = (ulong)(index * 2);
                            }
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.OutputsAlarms:
                        {
                            ulong index = 2;
                            // Covers wired and wireless outputs together and indexes the output
                            // list directly, so the list must hold at least this many entries.
                            int k = _deviceModel.Caps.OutputCount + _deviceModel.Caps.WirelessOutputCount;

                            for (int i = 0; i < k; i++)
                            {
                                this.outputsViewModel.Outputs[i].State = (((ulong)package.Data & index) != 0x0000) ? OutputState.On : OutputState.Off;

                                index = (ulong)(index * 2);
                            }
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.BatteryVoltage:
                        {
                            // Same scaling as the status event, e.g. 12500 becomes 12.5.
                            statusViewModel.Status.Battery.Value = (ulong)package.Data / 1000.0;
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ACVoltage:
                        {
                            statusViewModel.Status.AC.Value = (ulong)package.Data / 1000.0;
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.MobileTech:
                        {
                            statusViewModel.Status.Signal.MobileTech = (MobileTechType)(int)(ulong)package.Data;
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.ServerConn:
                        {
                            // Any nonzero value counts as connected.
                            statusViewModel.Status.Server.ServerStatusType = ((ulong)package.Data > 0) ? ServerStatusType.Connected : ServerStatusType.Disconnected;
                        }
                        break;
                    case Domain.Monitor.MonitorTypes.MonitorEventMultiStatus.DataType.PartitionStatus:
                        {
                            // The low nibble is the first partition's state and the high nibble
                            // the second's, e.g. 0x21 sets the first partition to state 1 and the
                            // second to state 2.
                            ulong status1 = (ulong)package.Data & 0x0F;
                            ulong status2 = ((ulong)package.Data & 0xF0) >> 4;

                            partitionsViewModel.Partitions[0].State = (PartitionState)status1;
                            partitionsViewModel.Partitions[1].State = (PartitionState)status2;
                        }
                        break;
                    default:
                        break;

                }
            }
        }

        private void AddEventToLog(MonitorEvent monitorEvent)
        {
            // The text is built before the delay checks, so a delayed event keeps the text
            // produced at its own arrival.
            var toText = monitorEvent.ToString(deviceEventManager);
            bool delayed = deviceEventManager.IsEventDelayed();
            // A pending event is flushed before this one unless this event is both delayed and a
            // new fragment.
            if (!deviceEventManager.IsNewFragment() || delayed == false)
            {
                if (delayedMonitorEvent != null)
                {
                    // Invoke is synchronous, so the lambda reads the pending event before it is
                    // cleared below.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        logViewModel.AddNewEvent(new LogEvent()
                        {
                            Foreground = new SolidColorBrush(delayedMonitorEvent.GetColorForLogGUI()),
                            Text = delayedMonitorEventText + Environment.NewLine,
                            ShowOnLog = delayedMonitorEvent.ShowOnLog(),
                            SaveToFile = delayedMonitorEvent.SaveToFile()
                        });
                    }), DispatcherPriority.Background);
                    this.delayedMonitorEvent = null;
                }
            }

            if (delayed == false)
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    logViewModel.AddNewEvent(new LogEvent()
                    {
                        Foreground = new SolidColorBrush(monitorEvent.GetColorForLogGUI()),
                        Text = toText + Environment.NewLine,
                        ShowOnLog = monitorEvent.ShowOnLog(),
                        SaveToFile = monitorEvent.SaveToFile()
                    });
                }), DispatcherPriority.Background);
            }
            else
            {
                // Replaces any pending event; when a delayed new fragment arrives while one is
                // pending, the earlier one is dropped without being logged.
                this.delayedMonitorEvent = monitorEvent;
                this.delayedMonitorEventText = toText;
            }
        }

        /// <summary>
        /// Checks three sources in turn and stops at the first that matches. The sources are
        /// communication events for server connected, established or disconnected, a network-status
        /// state event with state value 4, and a server event with number 0 or 2. An event matching
        /// none of them leaves the server status unchanged.
        /// </summary>
        private void MonitorServerConnection(MonitorEvent monitorEvent)
        {
            bool setDisconnected = false;
            bool setConnected = false;
            bool doAction = false;

            if (monitorEvent is MonitorEventCommunication)
            {
                CommunicationType channel = ((MonitorEventCommunication)monitorEvent).Type;

                switch (channel)
                {
                    case CommunicationType.ServerConnected:
                    case CommunicationType.ServerEstablished:
                        {
                            doAction = true;
                            setConnected = true;
                        }
                        break;
                    case CommunicationType.ServerDisconnect:
                        {
                            doAction = true;
                            setDisconnected = true;
                        }
                        break;
                }
            }

            if (doAction == false)
            {
                if (monitorEvent is MonitorEventState)
                {
                    StateCategory category = ((MonitorEventState)monitorEvent).Category;
                    byte state = ((MonitorEventState)monitorEvent).State;
                    switch (category)
                    {
                        case StateCategory.NetworkStatus:
                            {
                                switch (state)
                                {
                                    case 4:
                                        {
                                            doAction = true;
                                            setDisconnected = true;
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }

            if (doAction == false)
            {
                if (monitorEvent is MonitorEventEvent)
                {
                    EventDataType type = ((MonitorEventEvent)monitorEvent).Type;
                    byte num = ((MonitorEventEvent)monitorEvent).Number;
                    switch (type)
                    {
                        case EventDataType.ServerEvent:
                            {
                                switch (num)
                                {
                                    case 0x00:
                                    case 0x02:
                                        {
                                            doAction = true;
                                            setDisconnected = true;
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }

            if (setDisconnected)
            {
                statusViewModel.Status.Server.ServerStatusType = ServerStatusType.Disconnected;
            }
            if (setConnected)
            {
                statusViewModel.Status.Server.ServerStatusType = ServerStatusType.Connected;
            }
        }
    }
}
