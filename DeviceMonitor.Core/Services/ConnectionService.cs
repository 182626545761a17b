/*
 * Opens a serial connection to a device, identifies what kind of device it is and runs a
 * background listener on it. Connect builds the port and retries opening it, then sends a start-up
 * action through the snap commands. It then asks the event listener service to detect the device
 * type, and stores the model and a supported flag on the connection. StartListen runs the
 * listener's event loop as a task, and Disconnect cancels that loop's token and closes the port.
 * The cancellation source is shared state: Connect and StartListen each replace it, so Disconnect
 * cancels only the most recently created one.
 */
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;
using Domain.Connection;
using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using DeviceMonitor.Core.Interfaces;

namespace DeviceMonitor.Core.Services
{
    public class ConnectionService : IConnectionService
    {
        /// <summary>
        /// Port names that begin with this exact text, trailing space included, are treated as
        /// Bluetooth. The prefix is cut off to get the real port name, e.g. "[Bluetooth] COM7"
        /// opens COM7.
        /// </summary>
        public readonly string BluetoothPrefix = "[Bluetooth] ";

        /// <summary>
        /// Replaced on every Connect and StartListen and cancelled by Disconnect. It stays null
        /// until one of those two methods has run, so Disconnect needs one of them to have run
        /// first.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        private IEventListnerService eventListnerService;
        private ISnapService snapService;
        private ILanguageService languageService;

        public ConnectionService(IEventListnerService eventListnerService, ISnapService snapService, ILanguageService languageService)
        {
            this.eventListnerService = eventListnerService;
            this.snapService = snapService;
            this.languageService = languageService;
        }

        private void CreateSerialPort(Connection connection, string portName)
        {
            // The settings are fixed at 115200 baud, 8 data bits, no parity and one stop bit. For
            // a Bluetooth name the port name still holds the prefixed text until Connect
            // overwrites it.
            connection.SerialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
        }

        public Connection Connect(string portName)
        {
            // Runs first so this thread takes the language chosen through the language service
            // before any culture-dependent text is produced during the connect.
            languageService.RefreshCultureInfo();

            Connection connection = new Connection();

            // Gives device-type detection a fresh token, so a Disconnect issued while Connect is
            // still detecting cancels this source.
            RefreshCancallationToken();

            CreateSerialPort(connection, portName);
            if (IsBluetoothPort(portName))
            {
                SetSettingsForBluetooth(connection.SerialPort);
                connection.SerialPort.PortName = portName.Substring(this.BluetoothPrefix.Length);
                connection.Type = ConnectionType.Bluetooth;
            }

            bool succConTRY = false;
            int countDown = 3;
            // There are three retries after the first try, each preceded by a 3000 ms sleep. At
            // worst that is four open attempts and about 9 seconds of waiting before the exception
            // below is thrown.
            int elapsedTime = 3000;

            while (!succConTRY)
            {
                try
                {
                    try
                    {
                        //when we try to open after failure we close port before
                        if (connection.SerialPort.IsOpen)
                        {
                            connection.SerialPort.Close();
                        }
                    }
                    catch { }
                    if (!connection.SerialPort.IsOpen)
                    {
                        connection.SerialPort.Open();
                    }
                    succConTRY = true;
                }
                catch (Exception e)
                {
                    // countDown goes 3, 2, 1 through this check on the first three failures; on
                    // the fourth failure the check sees 0 and the loop breaks.
                    if (countDown-- > 0)    // Reconnect three times
                    {
                        try
                        {
                            try
                            {
                                connection.SerialPort.Close();
                            }
                            catch { }

                            // The sleep blocks the calling thread for the whole wait.
                            Thread.Sleep(elapsedTime);
                            //when we try to open the device after some secounds we must open
                            //new SerialPort because old is closed
                            if (IsBluetoothPort(portName))
                            {
                                // A Bluetooth port gets a new SerialPort object with the same
                                // settings and stripped name. A wired port is retried with the
                                // same object.
                                connection.SerialPort.Dispose();
                                CreateSerialPort(connection, portName);
                                SetSettingsForBluetooth(connection.SerialPort);
                                connection.SerialPort.PortName = portName.Substring(this.BluetoothPrefix.Length);
                            }
                            // Goes back to the top of the loop, where the port is closed again if
                            // needed before the next open.
                            continue;
                        }
                        catch { continue; }
                    }
                    // Reached only once the retries are used up, leaving succConTRY false so the
                    // exception below is thrown.
                    break;
                }
            }

            if (!succConTRY)
            {
                //if counter  > 3 then throw exception
                throw new DeviceException(Resources.Resource.ThePortCouldNotBeOpened, true);
            }

            try
            {
                // Needs the open port, and has to finish before detection, which talks to the
                // device over the same port.
                StartConnectionActions(connection);

                DeviceType deviceType = eventListnerService.CheckDeviceType(connection, cancellationToken);

                connection.DeviceModel = DeviceModelFactory.GetDeviceModel(deviceType);

                bool isSupported = Utils.Common.CheckDeviceTypeIsSupported(deviceType);
                // The model is stored even for a device type reported as unsupported; callers have
                // to check this flag separately.
                connection.supported = isSupported;
            }
            catch (Exception exc)
            {
                // The port is closed when the start actions or detection fail, so a failed
                // Connect never leaves it open.
                TryCloseSerialPort(connection.SerialPort);
                throw exc;
            }

            return connection;
        }

        public Task StartListen(Connection connection)
        {
            RefreshCancallationToken();
            // The task gets the token made just above. Because the token is also passed to
            // StartNew, a task cancelled before it starts never runs DoEvents.
            return Task.Factory.StartNew(() =>
            {
                eventListnerService.DoEvents(connection, cancellationToken);
            }, cancellationToken);
        }

        public void Disconnect(SerialPort serialPort)
        {
            // Cancels only the current source, which belongs to the latest StartListen or Connect.
            cancellationTokenSource.Cancel();
            TryCloseSerialPort(serialPort);
        }

        private void StartConnectionActions(Connection connection)
        {
            SnapCommands snap = snapService.GetSnapCommands(connection.SerialPort);

            if (connection.Type == Domain.Connection.ConnectionType.Bluetooth)
            {
                // A Bluetooth link gets a diagnostic-mode request through the snap commands; a
                // wired port instead has RTS raised.
                snap.SetDiagnosticModeRequest();
            }
            else
            {
                connection.SerialPort.RtsEnable = true;
            }
        }

        private void TryCloseSerialPort(SerialPort serialPort)
        {
            try
            {
                // Close errors are swallowed, so Disconnect still finishes and Connect rethrows
                // its original exception instead of a close error.
                serialPort.Close();
            }
            catch
            {

            }
        }

        private bool IsBluetoothPort(string portName)
        {
            return portName.StartsWith(BluetoothPrefix);
        }

        private void SetSettingsForBluetooth(SerialPort serialPort)
        {
            // Reads and writes on a Bluetooth port give up after 2000 ms, while wired ports keep
            // the SerialPort default of no timeout.
            serialPort.ReadTimeout = 2000;
            serialPort.WriteTimeout = 2000;
        }

        private void RefreshCancallationToken()
        {
            // A new source is made each time, so a source already cancelled by Disconnect is never
            // reused.
            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;
        }
    }
}
