/*
 * Implements IConnectionService without talking to a device. Connect refreshes the culture and
 * returns a fixed Bluetooth connection for a CPX200NWB model on an unopened port. StartListen
 * creates a fresh cancellation source and runs the event listener's DoEvents on a task bound to
 * its token; Disconnect cancels that source and closes the port. Disconnect therefore needs an
 * earlier StartListen, since the source is null until then.
 */
using System;
using System.IO.Ports;
using DeviceMonitor.Core.Interfaces;
using Configurator.Logic.Connection.Snap;
using System.Threading.Tasks;
using System.Threading;
using DeviceMonitor.Core.Models;
using Domain.Connection;
using Prism.Mvvm;
using System.Windows;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;

namespace DeviceMonitor.Core.Services.Mocks
{
    public class ConnectionServiceMock : IConnectionService
    {
        #region Fields
        
        /// <summary>
        /// Replaced by each StartListen call, so Disconnect cancels only the listener started most
        /// recently.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        private IEventListnerService eventListnerService;
        private ISnapService snapService;
        private ILanguageService languageService;
        public readonly string BluetoothPrefix = "[Bluetooth] ";
        #endregion

        #region Constructors

        public ConnectionServiceMock(IEventListnerService eventListnerService, ISnapService snapService,
            ILanguageService languageService)
        {

            this.eventListnerService = eventListnerService;
            this.snapService = snapService;
            this.languageService = languageService;
        }

        #endregion

        #region IConnectionService implementation

        public Connection Connect(string portName)
        {
            languageService.RefreshCultureInfo();

            // The port is only constructed, at 115200 baud with no parity, 8 data bits and one
            // stop bit; it is not opened here.
            var connection = new Connection
            {
                DeviceModel = DeviceModelFactory.GetDeviceModel(DeviceType.CPX200NWB),
                SerialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One),
                Type = ConnectionType.Bluetooth
            };

            return connection;
        }

        public Task StartListen(Connection connection)
        {
            RefreshCancallationToken();

            // Passing the token to StartNew as well means a task cancelled before it starts never
            // runs DoEvents.
            return Task.Factory.StartNew(() => eventListnerService.DoEvents(connection, cancellationToken), cancellationToken);
        }

        public void Disconnect(SerialPort serialPort)
        {
            cancellationTokenSource.Cancel();
            TryCloseSerialPort(serialPort);
        }

        #endregion

        #region private functions

        private void StartConnectionActions(Connection connection) 
        {
            var snapCommands = snapService.GetSnapCommands(connection.SerialPort);

            // Only Bluetooth connections get the diagnostic mode request.
            if (connection.Type == ConnectionType.Bluetooth)
                snapCommands.SetDiagnosticModeRequest();
        }

        private void TryCloseSerialPort(SerialPort serialPort) 
        {
            // Any exception from Close is swallowed, so a failing port does not stop Disconnect.
            try
            {
                serialPort.Close();
            }
            catch { }
        }

        private bool IsBluetoothPort(string portName)
        {
            return portName.StartsWith(BluetoothPrefix);
        }

        private void SetSettingsForBluetooth(SerialPort serialPort)
        {
            // Two-second read and write timeouts.
            serialPort.ReadTimeout = 2000;
            serialPort.WriteTimeout = 2000;
        }

        private void RefreshCancallationToken()
        {
            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;
        }

        #endregion
    }
}
