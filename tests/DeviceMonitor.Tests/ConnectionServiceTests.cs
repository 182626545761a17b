using System.Threading;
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
        /// Every member throws, so the test fails if Connect ever reaches device detection, event
        /// reading or logging.
        /// </summary>
        private class UnusedListener : IEventListnerService
        {
            public DeviceType CheckDeviceType(Connection connection, CancellationToken cancellationToken) => throw new System.InvalidOperationException();

            public void DoEvents(Connection connection, CancellationToken cancellationToken) => throw new System.InvalidOperationException();

            public void AddErrorToLog(string errorMessage) => throw new System.InvalidOperationException();
        }

        [Fact]
        public void APortThatCannotBeOpenedGivesThePortCouldNotBeOpenedError()
        {
            var languageService = new LanguageService();
            // The expected message is read from the resources, so the language must be fixed
            // first.
            languageService.SetLanguage("en-GB");
            var service = new ConnectionService(new UnusedListener(), new SnapService(), languageService);

            // Three retries, 3 s apart, before the error.
            var exception = Assert.Throws<DeviceException>(() => service.Connect("/dev/ttyNoSuchPort"));

            Assert.Equal(Resources.Resource.ThePortCouldNotBeOpened, exception.Message);
            // Blocking must be set so the caller treats the failure as one that stops the
            // connection.
            Assert.True(exception.Blocking);
        }
    }
}
