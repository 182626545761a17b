/*
 * Checks how ConnectionService.Connect fails. A port name that cannot be opened must give a
 * blocking DeviceException carrying the resource text. When the diagnostic-mode request on a
 * Bluetooth-prefixed port times out, the TimeoutException must pass through and the serial port
 * handed to the snap service must end up closed. Each test sets the language service to en-GB
 * before building the service.
 */
using System.IO.Ports;
using System.Threading;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Device;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using Xunit;

namespace DeviceMonitor.Tests
{
    public class ConnectionServiceTests
    {
        /// <summary>
        /// Every member throws InvalidOperationException; these failure paths are not meant to
        /// reach the listener.
        /// </summary>
        private class UnusedListener : IEventListnerService
        {
            public DeviceType CheckDeviceType(Connection connection, CancellationToken cancellationToken) => throw new System.InvalidOperationException();

            public void DoEvents(Connection connection, CancellationToken cancellationToken) => throw new System.InvalidOperationException();

            public void AddErrorToLog(string errorMessage) => throw new System.InvalidOperationException();
        }

        // The diagnostic-mode request's write times out; the port it was given is kept.
        private class TimingOutSnap : ISnapService
        {
            public SerialPort Port { get; private set; }

            public SnapCommands GetSnapCommands(SerialPort serialPort)
            {
                // The port is stored before throwing so the test can check its state after Connect
                // has failed.
                Port = serialPort;
                throw new System.TimeoutException();
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedGivesThePortCouldNotBeOpenedError()
        {
            var languageService = new LanguageService();
            languageService.SetLanguage("en-GB");
            var service = new ConnectionService(new UnusedListener(), new SnapService(), languageService);

            // Three retries, 3 s apart, before the error.
            var exception = Assert.Throws<DeviceException>(() => service.Connect("/dev/ttyNoSuchPort"));

            Assert.Equal(Resources.Resource.ThePortCouldNotBeOpened, exception.Message);
            Assert.True(exception.Blocking);
        }

        [Fact]
        public void ABluetoothPortIsClosedAgainWhenTheDiagnosticModeRequestFails()
        {
            var languageService = new LanguageService();
            languageService.SetLanguage("en-GB");
            var snap = new TimingOutSnap();
            var service = new ConnectionService(new UnusedListener(), snap, languageService);

            // A new pseudo-terminal: it opens (with the preloaded shim) as a serial port does.
            Assert.Throws<System.TimeoutException>(() => service.Connect(service.BluetoothPrefix + "/dev/ptmx"));

            // If Connect never reached GetSnapCommands, Port is still null and this line throws
            // rather than asserting.
            Assert.False(snap.Port.IsOpen);
        }
    }
}
