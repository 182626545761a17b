/*
 * Reads bytes from a device's serial port on a background task, feeds them into the shared monitor
 * state, and turns the decoded events into device-type detection, UI notices and event execution.
 * Listen is an endless iterator: in each round, FeedEvents waits for one chunk of bytes and
 * ConsumeEvents drains every event the state can now decode. CheckDeviceType stops at the first
 * event that names a device type. DoEvents keeps listening, reconnecting after device errors,
 * until a cancellation or new-device exception escapes. The cancellation token, the pending read
 * task and the listen mode are fields shared by these paths, so both entry points store the token
 * before listening.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Configurator.Logic.Device;
using Configurator.Logic.Monitor;
using Configurator.Logic.Monitor.MonitorTypes;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using DeviceMonitor.StateModule.Views;
using Prism.Events;
using Prism.Regions;

namespace DeviceMonitor.StateModule.Services
{
    public class EventListnerService : IEventListnerService
    {
        /// <summary>
        /// Milliseconds Reconnect sleeps before each attempt to reopen the port.
        /// </summary>
        private const int DelayTimeout = 500;
        /// <summary>
        /// Milliseconds ReadBuffer sleeps when the port has no bytes, so polling does not spin.
        /// </summary>
        private const int NoDataWaitTime = 100;

        /// <summary>
        /// Set to Play after a descriptor event in DoEvents, to Pause after a device error while in
        /// Play, and to Stop on cancellation.
        /// </summary>
        private ListenMode mode;
        private CancellationToken cancellationToken;
        /// <summary>
        /// A read task that outlives a timed-out wait is reused by the next FeedEvents, but only
        /// while it targets the same port object and has not faulted or been cancelled.
        /// </summary>
        private Task<byte[]> pendingRead;
        private System.IO.Ports.SerialPort pendingReadPort;
        private IMonitorState monitorState;
        private IDeviceInfoService deviceInfoService;
        private IRegionManager regionManager;
        private IEventAggregator eventAggregator;
        private IEventExecutorService eventExecutorService;
        private ILogViewModel logViewModel;

        public EventListnerService(
            IMonitorState monitorState,
            IDeviceInfoService deviceInfoService,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IEventExecutorService eventExecutorService,
            ILogViewModel logViewModel)
        {
            this.monitorState = monitorState;
            this.deviceInfoService = deviceInfoService;
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.eventExecutorService = eventExecutorService;
            this.logViewModel = logViewModel;
        }

        #region Reciece AND Process Events

        private void MessageNotSupported(DeviceType deviceType)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                eventAggregator.GetEvent<ShowStateDialogEvent>().Publish(new LabelDialogView() { DataContext = new ErrorMessage() { Text = string.Format(Resources.Resource.DeviceIsNotSupported, deviceType.ToString()) } });
            });
        }

        private void ShowDeviceInfo(DeviceType deviceType, MonitorEventDesc monitorEventDesc)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                eventAggregator.GetEvent<AppendTextEvent>().Publish(new AppendTextModel()
                {
                    ColoredText = new ColoredText()
                    {
                        Text = $"{Resources.Resource.Device}: {deviceType.ToString()}, {Resources.Resource.SerialNumber}: {monitorEventDesc.SerialNumber.ToString()}{Environment.NewLine}",
                        Foreground = new SolidColorBrush(monitorEventDesc.GetColorForLogGUI())
                    }
                });
            });
        }

        /// <summary>
        /// Clears the monitor state first, so bytes left over from an earlier session cannot decide
        /// the type. Listen never ends by itself, so this loop ends either at the first type other
        /// than NONE or with an exception from FeedEvents: a DeviceException on timeout, or a
        /// TaskCanceledException on cancellation.
        /// </summary>
        public DeviceType CheckDeviceType(Connection connection, CancellationToken cancellationToken)
        {
            monitorState.Clear();
            RefreshCultureInfo();
            this.cancellationToken = cancellationToken;
            DeviceType deviceType = DeviceType.NONE;

            try
            {
                MonitorEvent monitorEvent = null;
                foreach (var serialEvent in Listen(connection))
                {
                    deviceType = eventExecutorService.GetDeviceType(serialEvent);
                    if (deviceType != DeviceType.NONE)
                    {
                        monitorEvent = serialEvent;
                        break;
                    }
                }
                // Only a MonitorEventDesc carries the serial number shown in the log line.
                if (monitorEvent is MonitorEventDesc monitorEventDesc)
                {
                    ShowDeviceInfo(deviceType, monitorEventDesc);
                }

                // An unsupported type is still returned to the caller; the user only gets a
                // dialog.
                if (!Common.CheckDeviceTypeIsSupported(deviceType))
                {
                    MessageNotSupported(deviceType);
                }
            }
            catch (AggregateException e)
            {
                // Rethrows the first inner exception of a wrapped task failure, so callers see its
                // original type.
                throw e.InnerExceptions[0];
            }

            return deviceType;
        }

        /// <summary>
        /// Ignores events whose serial number is zero or less. Otherwise it compares the type
        /// recognised from this event with the model held by deviceInfoService, using NONE when
        /// there is none. On a change it logs the device, publishes ChangeDeviceEvent and rewrites
        /// supported through the ref. When the type is unchanged, supported keeps its earlier
        /// value.
        /// </summary>
        private void IfDeviceTypeChanged(MonitorEventDesc monitorEventDesc, ref bool supported)
        {
            if (monitorEventDesc.SerialNumber > 0)
            {
                var oldDeviceModel = deviceInfoService.GetDeviceModel();
                DeviceType oldDeviceType = oldDeviceModel != null ? oldDeviceModel.DeviceType : DeviceType.NONE;
                DeviceType newDeviceType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(monitorEventDesc);

                if (newDeviceType != oldDeviceType)
                {
                    ShowDeviceInfo(newDeviceType, monitorEventDesc);
                    eventAggregator.GetEvent<ChangeDeviceEvent>().Publish(new DeviceChange(oldDeviceType, newDeviceType));
                    // For example, a switch from a supported type to an unsupported one sets
                    // supported to false, so DoEvents stops executing events until a later change
                    // back.
                    supported = Common.CheckDeviceTypeIsSupported(newDeviceType);

                    if (supported)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            eventAggregator.GetEvent<CloseStateDialogEvent>().Publish();
                        });
                    }
                    else
                    {
                        MessageNotSupported(newDeviceType);
                    }

                    if (supported)
                    {

                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // The descriptor event is forwarded to subscribers only when the new
                            // device is supported.
                            eventAggregator.GetEvent<EventRecievedEvent>().Publish(monitorEventDesc);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Each pass of the while loop restarts Listen with supported taken fresh from the
        /// connection, so a value changed by IfDeviceTypeChanged lasts only until the next error.
        /// Only cancellation and new-device exceptions leave the method. A device error reconnects
        /// and retries; any other error clears the monitor state and retries.
        /// </summary>
        public void DoEvents(Connection connection, CancellationToken cancellationToken)
        {
            RefreshCultureInfo();
            this.cancellationToken = cancellationToken;
            while (true)
            {
                try
                {
                    var supported = connection.supported;
                    foreach (var serialEvent in Listen(connection))
                    {
                        // The type check runs before execution, so an event announcing an
                        // unsupported device is not executed.
                        if (serialEvent is MonitorEventDesc monitorEventDesc)
                        {
                            IfDeviceTypeChanged(monitorEventDesc, ref supported);
                        }

                        if (supported)
                        {
                            eventExecutorService.Execute(serialEvent);
                            ChangeOnPlayMode(serialEvent);
                        }
                    }
                }
                catch (TaskCanceledException taskCanceledException)
                {
                    // These catches come before the catch-all below, which would otherwise swallow
                    // them and restart listening.
                    throw taskCanceledException;
                }
                catch (NewDeviceException newDeviceException)
                {
                    throw newDeviceException;
                }
                catch (DeviceException deviceException)
                {
                    // Only an error in Play mode shows the dialog and stops the connection view.
                    // Switching to Pause keeps repeated failures during reconnect from stacking
                    // dialogs; ChangeOnPlayMode later reverses it.
                    if (mode == ListenMode.Play)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            eventAggregator.GetEvent<ShowStateDialogEvent>().Publish(new LabelDialogView() { DataContext = new ErrorMessage() { Text = deviceException.Message } });
                            eventAggregator.GetEvent<StopConnectionEvent>().Publish();
                        });
                        mode = ListenMode.Pause;
                    }
                    Reconnect(connection);
                    continue;
                }
                catch
                {
                    // Drops any partly decoded bytes, so the next pass starts decoding from a
                    // fresh stream.
                    monitorState.Clear();
                    continue;
                }
                break;
            }
        }

        public void AddErrorToLog(string errorMessage)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                logViewModel.AddNewEvent(new LogEvent()
                {
                    Foreground = Brushes.White,
                    Text = $"[DEBUG] Error: {errorMessage}{Environment.NewLine}",
                    ShowOnLog = true,
                    SaveToFile = true,
                    RemoveLast = false
                });
            });
        }

        /// <summary>
        /// Lazy and endless: nothing is read until the caller enumerates, and it ends only through
        /// an exception thrown by FeedEvents.
        /// </summary>
        private IEnumerable<MonitorEvent> Listen(Connection connection)
        {
            while (true)
            {
                FeedEvents(connection.SerialPort);

                foreach (var serialEvent in ConsumeEvents())
                {
                    yield return serialEvent;
                }
            }
        }

        private void FeedEvents(System.IO.Ports.SerialPort serialPort)
        {
            try
            {
                // Starts a new read when none is pending, the last one faulted or was cancelled,
                // or the port object differs from the one it started on.
                if (pendingRead == null || pendingRead.IsFaulted || pendingRead.IsCanceled || pendingReadPort != serialPort)
                {
                    pendingReadPort = serialPort;
                    pendingRead = Task.Run(
                                 () =>
                                    {
                                        return ReadBuffer(serialPort);
                                    }
                                );
                }
                Task<byte[]> task = pendingRead;
                // If no data arrives within the timeout, a non-blocking DeviceException is raised,
                // which leads to a reconnect. The read task is kept and awaited again by the next
                // read, so bytes it receives later are still fed.
                if (!task.Wait(Constants.ConnectTimeout))
                {
                    monitorState.Clear();
                    throw new DeviceException(Resources.Resource.DeviceNotResponse, false);
                }

                // Cleared before Feed, so the next call starts a new read.
                pendingRead = null;
                monitorState.Feed(task.Result);
            }
            catch (AggregateException ae)
            {
                // Task.Wait wraps the read's failure in an AggregateException. Cancellation from
                // ReadBuffer is passed on unwrapped. Any other failure becomes a DeviceException
                // with true as its second argument, while a timeout uses false.
                pendingRead = null;
                if (ae.InnerExceptions[0] is TaskCanceledException)
                {
                    throw ae.InnerExceptions[0];
                }
                else
                {
                    throw new DeviceException(Resources.Resource.DeviceNotResponse, true);
                }
            }
        }

        /// <summary>
        /// Takes events one at a time as the caller asks, stopping when Consume returns null.
        /// </summary>
        private IEnumerable<MonitorEvent> ConsumeEvents()
        {
            var serialEvent = monitorState.Consume();
            while (serialEvent != null)
            {
                yield return serialEvent;

                serialEvent = monitorState.Consume();
            }
        }

        /// <summary>
        /// Polls BytesToRead and returns as soon as a non-empty chunk is read. Because cancellation
        /// is checked every round, a cancelled token ends the read within about NoDataWaitTime.
        /// </summary>
        private byte[] ReadBuffer(System.IO.Ports.SerialPort serialPort)
        {
            while (true)
            {
                CheckCancellationToken();

                var bytes = new byte[serialPort.BytesToRead];
                serialPort.Read(bytes, 0, bytes.Length);

                if (bytes.Length > 0)
                {
                    return bytes;
                }

                Thread.Sleep(NoDataWaitTime);
            }
        }

        /// <summary>
        /// Retries every DelayTimeout milliseconds until RefreshSerialPort succeeds. An exception
        /// from reopening only leads to another attempt; cancellation is what ends the wait
        /// otherwise.
        /// </summary>
        private void Reconnect(Connection connection)
        {
            while (true)
            {
                Thread.Sleep(DelayTimeout);
                CheckCancellationToken();

                try
                {
                    RefreshSerialPort(connection.SerialPort);
                }
                catch { continue; }
                break;
            }
        }

        private void RefreshSerialPort(System.IO.Ports.SerialPort serialPort)
        {
            // An open port with carrier detect held is taken as connected and left alone.
            // Otherwise the port is closed if open and then opened again.
            if (serialPort.IsOpen && serialPort.CDHolding)
            {
                return;
            }

            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            serialPort.Open();
        }

        private void RefreshCultureInfo()
        {
            // Worker threads don't inherit the culture set by the app, so it is copied here for
            // the formatted resource text. Before any language is set there is nothing to copy.
            var culture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            if (culture != null)
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// Sets Stop before throwing, so the mode reflects the cancelled listener.
        /// </summary>
        private void CheckCancellationToken()
        {
            if (cancellationToken.IsCancellationRequested)
            {
                mode = ListenMode.Stop;
                throw new TaskCanceledException();
            }
        }

        /// <summary>
        /// Only a MonitorEventDesc moves the listener into Play. Coming from Pause, it also closes
        /// the error dialog and restarts the connection view that the device-error path stopped.
        /// </summary>
        private void ChangeOnPlayMode(MonitorEvent monitorEvent)
        {
            if (mode == ListenMode.Play)
            {
                return;
            }

            if (monitorEvent is MonitorEventDesc)
            {
                if (mode == ListenMode.Pause)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        eventAggregator.GetEvent<CloseStateDialogEvent>().Publish();
                        eventAggregator.GetEvent<StartConnectionEvent>().Publish();
                    });
                }

                mode = ListenMode.Play;
            }
        }
        #endregion Reciece AND Process Events
    }
}
