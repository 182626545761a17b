/*
 * Covers the defined-ports editor without its view. Ports put into the shared configuration are
 * saved in a per-test temp folder and loaded by a new service. The add dialog's view model
 * publishes its result through CloseDefinedPortsDialogEvent and offers every port the port service
 * lists. Two small fakes supply a fixed port list and the application folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Configurator.Logic.Common;
using DeviceMonitor.Core.Events;
using DeviceMonitor.MonitorModule.ViewModels;
using Domain.Connection;
using Domain.Models;
using Domain.Services;
using Prism.Events;
using Xunit;

namespace DeviceMonitor.App.Tests
{
    /// <summary>
    /// The add-port dialog of the defined-ports editor, as the program builds it (view model, port
    /// service, event aggregator); its view cannot run here.
    /// </summary>
    public class DefinedPortsTests
    {
        /// <summary>
        /// Returns exactly what the test put into Ports, and refreshing does nothing, so the list
        /// stays fixed.
        /// </summary>
        private class ListedPorts : IPortService
        {
            public ICollection<SystemPort> Ports { get; } = new List<SystemPort>();

            public ICollection<SystemPort> GetAllAvailablePorts() => Ports;

            public void RefreshAvaliablePorts()
            {
            }
        }

        private class AppIn : IApplicationService
        {
            /// <summary>
            /// A unique dm-app-&lt;guid&gt; parent holds a bin folder, and the path ends with a
            /// separator, so each test writes where no earlier run did.
            /// </summary>
            public string Folder { get; } = Path.Combine(Path.GetTempPath(), "dm-app-" + Guid.NewGuid().ToString("N"), "bin") + Path.DirectorySeparatorChar;

            public string GetApplicationName() => "DeviceMonitor";

            public string GetBaseDirectory() => Folder;
        }

        [Fact]
        public void AcceptedPortsAreSavedAtCloseAndLoadedAtTheNextStart()
        {
            var app = new AppIn();
            try
            {
                // The shared configuration the editor's Accept hands its list to, saved on closing.
                var closing = new SharedConfigurationService(new FIleIOService(), app);
                closing.GetConfiguration().DefinedPorts = new List<DefinedPort>
                {
                    new DefinedPort { OwnName = "Bench", PortName = "COM7", PortType = PortType.USB, ConnectionType = ConnectionType.PositiveLogic }
                };
                closing.SaveConfiguration();

                // A second service on the same folder loads what the first one saved; Single also
                // fails unless exactly one port came back.
                var port = new SharedConfigurationService(new FIleIOService(), app).GetConfiguration().DefinedPorts.Single();
                Assert.Equal("Bench", port.OwnName);
                Assert.Equal("COM7", port.PortName);
                Assert.Equal(PortType.USB, port.PortType);
                Assert.Equal(ConnectionType.PositiveLogic, port.ConnectionType);
            }
            finally
            {
                // Folder ends in a separator, so the first GetDirectoryName only strips it and
                // gives the bin folder. The second gives the dm-app-<guid> folder, which is
                // removed with everything in it.
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(app.Folder)), true);
            }
        }

        [Fact]
        public void AddHandsTheNewPortBackAsTheDialogResult()
        {
            var eventAggregator = new EventAggregator();
            var results = new List<DefinedPort>();
            // Every published result, a null one included, is collected in order.
            eventAggregator.GetEvent<CloseDefinedPortsDialogEvent>().Subscribe(results.Add);
            var dialog = new AddNewDefinedPortDialogViewModel(new PortService(), eventAggregator);

            dialog.SelectedConnectionType = ConnectionType.PositiveLogic;
            dialog.SelectedPort = new SystemPort { PortName = "COM7", PortType = PortType.USB };
            dialog.OwnName = "Bench";
            dialog.AddCommand.Execute(null);
            // Add and Cancel both run on one dialog, so results holds two entries, with the added
            // port first.
            dialog.CancelCommand.Execute(null);

            Assert.Equal(2, results.Count);
            Assert.Equal("Bench", results[0].OwnName);
            Assert.Equal("COM7", results[0].PortName);
            Assert.Equal(PortType.USB, results[0].PortType);
            Assert.Equal(ConnectionType.PositiveLogic, results[0].ConnectionType);
            // Cancel closes the dialog with no port, so the editor adds nothing.
            Assert.Null(results[1]);
        }

        [Fact]
        public void EveryKindOfPortTheServiceFindsIsOffered()
        {
            var ports = new ListedPorts();
            ports.Ports.Add(new SystemPort { PortName = "COM1", PortType = PortType.RS232 });
            ports.Ports.Add(new SystemPort { PortName = "COM5", PortType = PortType.USB });
            ports.Ports.Add(new SystemPort { PortName = "COM9", PortType = PortType.Bluetooth });

            var dialog = new AddNewDefinedPortDialogViewModel(ports, new EventAggregator());
            Assert.Equal(3, dialog.SelectedAvailablePorts.Count);
            // Choosing a connection type does not narrow the list: the RS232, USB and Bluetooth
            // ports all stay offered.
            dialog.SelectedConnectionType = ConnectionType.PositiveLogic;
            Assert.Equal(3, dialog.SelectedAvailablePorts.Count);
        }
    }
}
