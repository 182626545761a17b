/*
 * View model for choosing a defined port, connecting to the device on it and showing the
 * connection state. Play connects off the UI thread, registers the device model, fills the state
 * region and then awaits listening, retrying after non-blocking device errors and starting over
 * after a new-device error. Stop and the error paths tear the connection down. A DispatcherTimer
 * counts seconds since the last received event while connected and drives a progress value.
 * Received-event, device-change, configuration-save and port-refresh messages arrive through the
 * event aggregator. The connection field is shared by Play, ChangeDevice, EnableStateRegion and
 * StopSerialPort, so it must be set before the state region is enabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Monitor.MonitorTypes;
using DeviceMonitor.Core;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using Domain.Common;
using Domain.Models;
using Domain.Services;
using MahApps.Metro.SimpleChildWindow;
using Unity;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using DeviceMonitor.StateModule.Views;
using DeviceMonitor.StateModule.ViewModels;
using DeviceMonitor.MonitorModule.Views;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class PortViewModel : BindableBase, IPortViewModel
    {
        #region Private fields

        /// <summary>
        /// Milliseconds used both as the timer interval and as the pause after disconnecting.
        /// </summary>
        private const int DelayTimeout = 1000;
        /// <summary>
        /// Percent below which the progress shows zero during its first lap.
        /// </summary>
        private const double MinValueToShowConnectionProgressValue = 10;

        private ICollection<DefinedPort> availablePorts;
        private bool portWasSelected;
        private DefinedPort selectedItem;
        private bool isConnected;
        private bool isNotConnected;
        private int secondsSinceLastEvent;
        private IConnectionService connectionService;
        private IPortService portService;
        private IEventListnerService eventListnerService;
        private IUnityContainer container;
        private IRegionManager regionManager;
        private IDeviceInfoService deviceInfoService;
        private IStateRegionService stateRegionService;
        private IConfigurationService configurationService;
        private IEventAggregator eventAggregator;
        private ISharedConfigurationService sharedConfigurationService;

        private DispatcherTimer dispatcherTimer;
        private Connection connection;

        #endregion Private fields

        #region Public properties

        public ICollection<DefinedPort> AvailablePorts
        {
            get => availablePorts;
            set => SetProperty(ref availablePorts, value);
        }

        public bool PortWasSelected
        {
            get => portWasSelected;
            set => SetProperty(ref portWasSelected, value);
        }

        public DefinedPort SelectedItem
        {
            get => selectedItem;
            set
            {
                SetProperty(ref selectedItem, value);
                // Kept in step with SelectedItem, so it is true exactly when a port is chosen.
                PortWasSelected = value != null;
            }
        }

        public bool IsConnected
        {
            get => isConnected;
            // Starts or stops the timer; turning it off also resets the seconds counter to 0.
            private set
            {
                SetProperty(ref isConnected, value);
                if (value)
                {
                    dispatcherTimer.Start();
                }
                else
                {
                    dispatcherTimer.Stop();
                    SecondsSinceLastEvent = 0;
                }
            }
        }

        public bool IsNotConnected
        {
            get => isNotConnected;
            private set => SetProperty(ref isNotConnected, value);
        }

        /// <summary>
        /// Percent of Constants.ConnectTimeout, taken in milliseconds, that has passed since the
        /// last event, wrapping every 100. With a timeout of 10000 ms: 1 s gives 10 and is shown;
        /// 12 s gives 120, which wraps to 20; 10 s gives 100, which wraps to 0. With 20000 ms, 1 s
        /// gives 5, which is below the minimum, so 0 is shown.
        /// </summary>
        public double ConnectionProgressValue
        {
            get
            {
                double progress = 100000d * SecondsSinceLastEvent / Constants.ConnectTimeout;
                double minValueToShow = progress < 100 ? MinValueToShowConnectionProgressValue : 0;
                progress %= 100;
                return progress >= minValueToShow ? progress : 0;
            }
            private set
            {
            }
        }

        public int SecondsSinceLastEvent
        {
            get => secondsSinceLastEvent;
            private set
            {
                SetProperty(ref secondsSinceLastEvent, value);
                // ConnectionProgressValue has no stored value and is computed from this counter,
                // so its change is raised here.
                RaisePropertyChanged(nameof(ConnectionProgressValue));
            }
        }
        public ICommand StopCommand { get; private set; }

        public ICommand PlayCommand { get; private set; }

        public ICommand OpenPortNameConfigurationCommand { get; private set; }

        #endregion Public properties

        #region Public constructor

        public PortViewModel(IUnityContainer container, IRegionManager regionManager, IConnectionService connctionService, IPortService portService, IEventListnerService eventListnerService, IDeviceInfoService deviceInfoService, IStateRegionService stateRegionService, IConfigurationService configurationService, IEventAggregator eventAggregator, ISharedConfigurationService sharedConfigurationService)
        {
            this.connectionService = connctionService;
            this.portService = portService;
            this.eventListnerService = eventListnerService;
            this.container = container;
            this.regionManager = regionManager;
            this.deviceInfoService = deviceInfoService;
            this.stateRegionService = stateRegionService;
            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;
            this.sharedConfigurationService = sharedConfigurationService;
            // Must run before ChangeViewStatus below, because the IsConnected setter starts or
            // stops this timer.
            InitTimePicker();
            eventAggregator.GetEvent<SaveConfigurationEvent>().Subscribe(SaveConfiguration);
            eventAggregator.GetEvent<RefreshDefinedPortsEvent>().Subscribe(RefreshPorts);
            eventAggregator.GetEvent<EventRecievedEvent>().Subscribe(RecievedEvent);
            // EventListnerService publishes this event from its listening thread, so the UIThread
            // option is needed for the region changes in ChangeDevice.
            eventAggregator.GetEvent<ChangeDeviceEvent>().Subscribe(ChangeDevice, ThreadOption.UIThread);

            RefreshPorts();
            // Restores the saved port by OwnName. The result is null if that port is no longer
            // defined, which leaves PortWasSelected false.
            SelectedItem = AvailablePorts.Where(p => p.OwnName == configurationService.GetConfiguration().OwnPortName).FirstOrDefault();

            ChangeConnectedStatus(false);
            ChangeViewStatus(false);

            StopCommand = new DelegateCommand(Stop);
            PlayCommand = new DelegateCommand(WaitAndPlay);
            OpenPortNameConfigurationCommand = new DelegateCommand(OpenPortNameConfiguration);
        }

        /// <summary>
        /// Resets the elapsed counter, which brings the progress back to 0.
        /// </summary>
        private void RecievedEvent(MonitorEvent monitorEvent)
        {
            SecondsSinceLastEvent = 0;
        }

        #endregion Public constructor

        #region Timer

        private void InitTimePicker()
        {
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += UpdateConnectionValue;
            dispatcherTimer.Interval = new TimeSpan(
                0,
                0,
                0,
                0,
                DelayTimeout);
        }

        /// <summary>
        /// Adds the timer interval, converted to seconds, on each tick.
        /// </summary>
        private void UpdateConnectionValue(object sender, EventArgs e)
        {
            SecondsSinceLastEvent += TypeConverters.MilisecondsToSeconds(DelayTimeout);
        }

        /// <summary>
        /// Replaces the connection's model and registers it; this needs connection to be set by
        /// Play. A supported type rebuilds the state region through EnableStateRegion; an
        /// unsupported one only empties it.
        /// </summary>
        public void ChangeDevice(DeviceChange deviceChange)
        {
            connection.DeviceModel = DeviceModelFactory.GetDeviceModel(deviceChange.newDevice);
            deviceInfoService.SetDevice(connection.DeviceModel);

            if (Common.CheckDeviceTypeIsSupported(deviceChange.newDevice))
            {
                ChangeConnectedStatus(true);
            }
            else
            {
                var views = new List<object>(regionManager.Regions[RegionNames.StateRegion].Views);
                if (views.Count > 0)
                {
                    regionManager.Regions[RegionNames.StateRegion].RemoveAll();
                }
            }
        }

        #endregion Timer

        #region Private methods

        private void Message(string msg = "")
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                eventAggregator.GetEvent<ShowStateDialogEvent>().Publish(new LabelDialogView() { DataContext = new ErrorMessage() { Text = msg } });
            });
        }

        private void MessageClear()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                eventAggregator.GetEvent<CloseStateDialogEvent>().Publish();
            });
        }

        /// <summary>
        /// Shows the waiting dialog first; Play clears it once a supported connection is made.
        /// </summary>
        private async void WaitAndPlay()
        {
            Message(Resources.Resource.DeviceWaiting);
            Play();
        }

        /// <summary>
        /// ok == true means try again. A non-blocking DeviceException sets ok and continues to the
        /// while check, so the loop reconnects and finally skips the teardown. Cancellation,
        /// blocking errors and other exceptions leave ok false, so finally resets the view and the
        /// loop ends. A NewDeviceException stops everything and calls Play afresh.
        /// </summary>
        private async void Play()
        {
            var ok = false;
            do
            {
                ok = false;
                try
                {
                    ChangeViewStatus(true);
                    // Connect runs off the UI thread because it blocks while waiting for the
                    // device; SelectedItem must be a SystemPort here. A Bluetooth port keeps its
                    // prefix, by which Connect knows it; every other port goes by its plain name.
                    var port = (SystemPort)SelectedItem;
                    connection = await Task.Run(() => connectionService.Connect(port.PortType == Configurator.Logic.Common.PortType.Bluetooth ? port.PortNameWithPrefix : port.PortName));
                    if (connection.supported)
                    {
                        MessageClear();
                    }

                    // The model is registered even for an unsupported device;
                    // ChangeConnectedStatus then fills the state region with its views.
                    deviceInfoService.SetDevice(connection.DeviceModel);

                    ChangeConnectedStatus(true);
                    // Errors raised while listening arrive here through the await and go to the
                    // catch blocks below.
                    await connectionService.StartListen(connection);
                }
                catch (TaskCanceledException)
                {
                }
                catch (NewDeviceException)
                {
                    Stop();
                    ok = true;
                    Play();
                    return;
                }
                catch (DeviceException deviceException)
                {
                    if (deviceException.Blocking)
                    {
                        // A blocking error tears the connection down through ShowErrorMessage; ok
                        // stays false, so finally also resets the view.
                        ShowErrorMessage(new ErrorMessage() { Text = deviceException.Message, DebugText = string.Empty });
                    }
                    else
                    {
                        ok = true;
                        continue;
                    }
                }
                catch (Exception exception)
                {
                    ShowErrorMessage(new ErrorMessage() { Text = Resources.Resource.DeviceNotResponse, DebugText = $"[Debug] {exception.Message}" });
                }
                finally
                {
                    if (!ok)
                    {
                        ChangeViewStatus(false);
                        ChangeConnectedStatus(false);
                    }
                }
            }
            while (ok);
        }

        /// <summary>
        /// Closes the port first, then clears the dialog, then resets the state region and the view
        /// flags.
        /// </summary>
        private void Stop()
        {
            StopSerialPort();
            MessageClear();
            ChangeConnectedStatus(false);
            ChangeViewStatus(false);
        }

        private void OpenPortNameConfiguration()
        {
            eventAggregator.GetEvent<ShowGlobalDialogEvent>().Publish(new ModalChildWindow()
            {
                ChildWindow = new DefinedPortsConfigurationView(eventAggregator),
                IsModal = true
            });
        }

        /// <summary>
        /// Disconnect errors are ignored, and connection is set to null in every case. With no
        /// connection, Disconnect receives null. The method then waits DelayTimeout milliseconds
        /// before returning.
        /// </summary>
        private void StopSerialPort()
        {
            try
            {
                SerialPort serialPort = connection == null ? null : connection.SerialPort;
                connectionService.Disconnect(serialPort);
                Thread.Sleep(DelayTimeout);
            }
            catch (Exception)
            {
            }
            connection = null;
        }

        /// <summary>
        /// Shows an error message and stops the serial port
        /// </summary>
        private void ShowErrorMessage(ErrorMessage errorMessage)
        {
            // Returns early when already disconnected, so an error arriving after teardown shows
            // no further dialog.
            if (IsNotConnected)
            {
                return;
            }

            StopSerialPort();
            ChangeViewStatus(false);

            var errorView = new ErrorDialogView();
            // The message is attached only when the view's DataContext is an ErrorDialogViewModel.
            if (errorView.DataContext is ErrorDialogViewModel)
            {
                (errorView.DataContext as ErrorDialogViewModel).ErrorMessage = errorMessage;
            }
            eventAggregator.GetEvent<ShowGlobalDialogEvent>().Publish(new ModalChildWindow()
            {
                ChildWindow = errorView,
                IsModal = false
            });
        }

        /// <summary>
        /// Controls only the state region; the IsConnected and IsNotConnected flags are set
        /// separately by ChangeViewStatus.
        /// </summary>
        private void ChangeConnectedStatus(bool isConnected)
        {
            if (isConnected)
            {
                EnableStateRegion();
            }
            else
            {
                DisableStateRegion();
            }
        }

        private void ChangeViewStatus(bool isConnected)
        {
            IsNotConnected = !isConnected;
            IsConnected = isConnected;
        }

        /// <summary>
        /// Removes existing views first so the new model's views are not added on top. Needs
        /// connection to be non-null.
        /// </summary>
        private void EnableStateRegion()
        {
            var views = new List<object>(regionManager.Regions[RegionNames.StateRegion].Views);
            if (views.Count > 0)
            {
                eventAggregator.GetEvent<CloseStateDialogEvent>().Publish();
                regionManager.Regions[RegionNames.StateRegion].RemoveAll();
            }
            eventAggregator.GetEvent<StartConnectionEvent>().Publish();
            stateRegionService.AddViews(connection.DeviceModel);
        }

        /// <summary>
        /// Keeps the views but covers them with an empty dialog and stops the connection display;
        /// any exception here is ignored.
        /// </summary>
        private void DisableStateRegion()
        {
            try
            {
                var views = new List<object>(regionManager.Regions[RegionNames.StateRegion].Views);
                if (views.Count > 0)
                {
                    eventAggregator.GetEvent<ShowStateDialogEvent>().Publish(new EmptyDialogView());
                    eventAggregator.GetEvent<StopConnectionEvent>().Publish();
                }
            }
            catch { }
        }

        private void SaveConfiguration(Configuration configuration)
        {
            // An empty string is saved when no port is selected.
            configuration.OwnPortName = SelectedItem?.OwnName ?? string.Empty;
        }

        /// <summary>
        /// Replaces the whole collection; SelectedItem is not matched again here.
        /// </summary>
        private void RefreshPorts()
        {
            AvailablePorts = sharedConfigurationService.GetConfiguration().DefinedPorts;
        }

        #endregion Private methods
    }
}
