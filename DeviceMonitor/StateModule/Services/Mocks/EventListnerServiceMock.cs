/*
 * Stands in for the device event listener without reading from a device. It reports a fixed device
 * type, and from DoEvents it runs one raw event per second through the event executor. DoEvents
 * pulls events lazily through Listen and ConsumeEvents and shares the mode field with
 * CheckCancellationToken and ChangeOnPlayMode. Device errors show a dialog and start a serial-port
 * reconnect loop, while cancellation and new-device exceptions escape to the caller.
 */
using System;
using System.Collections.Generic;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Interfaces;
using Configurator.Logic.Monitor;
using System.IO.Ports;
using System.Threading;
using Configurator.Logic.Device;
using System.Threading.Tasks;
using Configurator.Logic.Monitor.MonitorTypes;
using System.Globalization;
using DeviceMonitor.StateModule.Views;
using DeviceMonitor.Core.Utils;
using Prism.Events;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Models;
using System.Windows;
using Prism.Regions;
using DeviceMonitor.Core.Styles;
using System.Windows.Documents;
using Resources;
using System.Windows.Threading;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Device.Factory.Family;
using System.Collections;
using Configurator.Devices.Events;
namespace DeviceMonitor.StateModule.Services.Mocks
{
    public class EventListnerServiceMock : IEventListnerService
    {
        private const int ConnectTimeout = 60000;
        private const int DelayTimeout = 500;

        /// <summary>
        /// Play, Pause or Stop state; it starts at the enum's default value, and an error dialog
        /// opens only when a device error arrives in Play.
        /// </summary>
        private ListenMode mode;
        private CancellationToken cancellationToken;

        private IMonitorState monitorState;
        private IDeviceInfoService deviceInfoService;

        private IRegionManager regionManager;
        private IEventAggregator eventAggregator;
        private IEventExecutorService eventExecutorService;
        private ILogViewModel logViewModel;

        public EventListnerServiceMock(
            IMonitorState monitorState, IDeviceInfoService deviceInfoService,
            IRegionManager regionManager, IEventAggregator eventAggregator,
            IEventExecutorService eventExecutorService, ILogViewModel logViewModel)
        {
            this.monitorState = monitorState;
            this.deviceInfoService = deviceInfoService;

            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.eventExecutorService = eventExecutorService;
            this.logViewModel = logViewModel;
        }

        /// <summary>
        /// Returns the same device type on every call without using the connection or the token.
        /// </summary>
        public DeviceType CheckDeviceType(Connection connection, CancellationToken cancellationToken)
        {
            return DeviceType.CPX200NWB;
        }

        /// <summary>
        /// Blocks until cancellation or a new-device exception escapes. A DeviceException in Play
        /// shows the dialog and moves to Pause, then waits for the port; other exceptions clear
        /// state, and the loop restarts Listen.
        /// </summary>
        public void DoEvents(Connection connection, CancellationToken cancellationToken)
        {
            this.RefreshCultureInfo();

            this.cancellationToken = cancellationToken;
            while (true)
            {
                try
                {
                    foreach (var monitorEvent in this.Listen(connection))
                    {
                        this.eventExecutorService.Execute(monitorEvent);
                        this.ChangeOnPlayMode(monitorEvent);
                    }
                }
                catch (TaskCanceledException cancel)
                {
                    throw cancel;
                }
                catch (NewDeviceException newDevice)
                {
                    throw newDevice;
                }
                catch (DeviceException exc)
                {
                    if (this.mode == ListenMode.Play)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            eventAggregator.GetEvent<ShowStateDialogEvent>().Publish(
                                new LabelDialogView(){DataContext = new ErrorMessage(){Text = exc.Message}});
                        });

                        this.mode = ListenMode.Pause;
                    }

                    // Reconnect either returns after a successful refresh or throws cancellation
                    // from inside this catch block, which the other catch clauses cannot
                    // intercept.
                    this.Reconnect(connection);
                }
                catch (Exception exc)
                {
                    // Dropping state here lets the next Listen pass start without old data.
                    this.monitorState.Clear();
                }
            }
        }

        /// <summary>
        /// Uses a blocking Invoke on the UI thread to append a red entry that is shown in the log
        /// and saved to file.
        /// </summary>
        public void AddErrorToLog(string errorMessage)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                this.logViewModel.AddNewEvent(new LogEvent()
                {
                    Foreground = OwnBrushes.Red,
                    Text = "[DEGUB] Error: " + errorMessage + Environment.NewLine,
                    ShowOnLog = true,
                    SaveToFile = true,
                });
            });
        }
        
        /// <summary>
        /// Restarts ConsumeEvents with no pause between passes; nothing runs until DoEvents
        /// advances the enumerator.
        /// </summary>
        private IEnumerable<MonitorEvent> Listen(Connection connection)
        {
            while (true)
            {
                foreach (var monitorEvent in this.ConsumeEvents())
                {
                    yield return monitorEvent;
                }
            }
        }

        /// <summary>
        /// Reads one buffer on a pool thread and feeds it to monitorState; after ConnectTimeout
        /// milliseconds without data it clears state and throws DeviceException, which the
        /// AggregateException catch does not intercept.
        /// </summary>
        private void FeedEvents(SerialPort serialPort)
        {
            try
            {
                var task = Task.Run(() => ReadBuffer(serialPort));

                #region if need to wait initial frame

                if (!task.Wait(ConnectTimeout))
                {
                    this.monitorState.Clear();
                    throw new DeviceException(Resource.DeviceNotResponse, true);
                }

                #endregion

                this.monitorState.Feed(task.Result);
            }
            catch (AggregateException exc)
            {
                // Task-wrapped cancellation is unwrapped so DoEvents still sees a
                // TaskCanceledException; every other failure becomes device-not-responding.
                if (exc.InnerExceptions[0] is TaskCanceledException)
                {
                    throw exc.InnerExceptions[0];
                }

                throw new DeviceException(Resource.DeviceNotResponse, true);
            }
        }

        private IEnumerable<MonitorEvent> ConsumeEvents()
        {
            while (true)
            {
                // Emits a dummy event every 1000 ms. The loop stops when cancellation is requested
                // or an exception occurs.
                Thread.Sleep(1000);
                // Because the check follows the sleep, a cancel is noticed within about one second
                // and before the next event is yielded.
                this.CheckCancellationToken();

                yield return new MonitorEventEvent(DateTime.Now, (byte)12, (byte)12, new byte[] { 1, 2, 3 }, 0);
            }
        }

        /// <summary>
        /// Spins without delay until BytesToRead is non-zero, checking cancellation each pass, then
        /// reads that many bytes.
        /// </summary>
        private byte[] ReadBuffer(SerialPort serialPort)
        {
            byte[] buffer;

            do
            {
                this.CheckCancellationToken();

                buffer = new byte[serialPort.BytesToRead];
                serialPort.Read(buffer, 0, buffer.Length);
            }
            while (buffer.Length == 0);

            return buffer;
        }

        /// <summary>
        /// Waits DelayTimeout milliseconds before every attempt and retries on any exception;
        /// cancellation is checked outside the try, so it still ends the loop.
        /// </summary>
        private void Reconnect(Connection connection)
        {
            while (true)
            {
                Thread.Sleep(DelayTimeout);
                this.CheckCancellationToken();

                try 
                {
                    this.RefreshSerialPort(connection.SerialPort);
                } 
                catch 
                { 
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Keeps an open port whose carrier detect is held; otherwise closes it if open and reopens
        /// it, letting Open failures reach Reconnect.
        /// </summary>
        private void RefreshSerialPort(SerialPort serialPort)
        {
            if ((serialPort.IsOpen && serialPort.CDHolding))
            {
                return;
            }

            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }

            serialPort.Open();
        }

        /// <summary>
        /// Copies the default thread culture, when set, onto this thread's formatting and UI
        /// cultures.
        /// </summary>
        private void RefreshCultureInfo()
        {
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            if (culture != null)
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// Throws DeviceException with the not-supported message unless the type matches one of the
        /// six listed values.
        /// </summary>
        private void CheckDeviceTypeIsSupported(DeviceType deviceType)
        {
            bool isSupported = deviceType == DeviceType.CPX200N ||
                        deviceType == DeviceType.CPX200NB ||
                        deviceType == DeviceType.CPX200NW ||
                        deviceType == DeviceType.CPX220NWB ||
                        deviceType == DeviceType.CPX230NWB ||
                        deviceType == DeviceType.CPX200NWB;

            if (!isSupported)
            {
                throw new DeviceException(Resource.DeviceIsNotSupported, true);
            }
        }

        /// <summary>
        /// Mode becomes Stop before the exception, so it reads Stop by the time DoEvents rethrows.
        /// </summary>
        private void CheckCancellationToken()
        {
            if (cancellationToken.IsCancellationRequested)
            {
                this.mode = ListenMode.Stop;
                throw new TaskCanceledException();
            }
        }

        /// <summary>
        /// A MonitorEventDesc moves any non-Play mode to Play, closing the error dialog on the UI
        /// thread only when leaving Pause.
        /// </summary>
        private void ChangeOnPlayMode(MonitorEvent monitorEvent)
        {
            if (this.mode == ListenMode.Play)
                return;

            if (monitorEvent is MonitorEventDesc)
            {
                if (this.mode == ListenMode.Pause)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        eventAggregator.GetEvent<CloseStateDialogEvent>().Publish();
                    });
                }

                this.mode = ListenMode.Play;
            }
        }
    }
}
