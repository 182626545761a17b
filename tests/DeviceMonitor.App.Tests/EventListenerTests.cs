using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Monitor;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Services;
using DeviceMonitor.LogModule.ViewModels;
using DeviceMonitor.StateModule.Services;
using DeviceMonitor.StateModule.ViewModels;
using Domain.Services;
using Prism.Events;
using Xunit;

namespace DeviceMonitor.App.Tests
{
    /// <summary>
    /// Play as PortViewModel does it, against the serial-device stand-in on a pseudo-terminal line
    /// (stubs/SerialDevice; the test process must preload its ptyshim, see the README): the
    /// listener, the event executor and the view models the container shares. The panels are
    /// initialised as StateRegionService does for the views it adds.
    /// </summary>
    public class EventListenerTests
    {
        private const string ProgramPort = "/dev/ttyUSB97";

        private class AppIn : IApplicationService
        {
            public string Folder { get; } = Path.Combine(Path.GetTempPath(), "dm-listener-" + Guid.NewGuid().ToString("N"));

            public string GetApplicationName() => "DeviceMonitor";

            public string GetBaseDirectory() => Folder;
        }

        private static string SerialLine([CallerFilePath] string source = "") => Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "SerialDevice", "serial-line.sh");

        private static void Line(string arguments)
        {
            var process = Process.Start(new ProcessStartInfo("sh", SerialLine() + " " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void PlayRecognisesTheDeviceAndItsFramesReachTheStatePanelsAndTheLog()
        {
            var app = new AppIn();
            Line("start " + app.Folder + " " + ProgramPort);
            // A CPX200NB (product id and version as 006 recognises them), streaming its monitor frames.
            var device = Process.Start(new ProcessStartInfo("sh", "-c \"exec mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SerialDevice.exe") + " --port " + app.Folder + "/device --peer " + ProgramPort
                + " --monitor --interval 100 --info 6=00600000 --info 7=00010203 2>/tmp/dm2-device.log\"") { UseShellExecute = false });
            try
            {
                new Application();
                var eventAggregator = new EventAggregator();
                var logLines = new List<string>();
                eventAggregator.GetEvent<AppendTextEvent>().Subscribe(line => { lock (logLines) logLines.Add(line.ColoredText.Text); });
                var deviceInfoService = new DeviceInfoService();
                var fileIOService = new FIleIOService();
                var logViewModel = new LogViewModel(fileIOService, new ConfigurationService(eventAggregator, fileIOService, app), eventAggregator);
                var status = new StatusViewModel(eventAggregator);
                var description = new DescriptionViewModel();
                var inputs = new InputsViewModel();
                var outputs = new OutputsViewModel(deviceInfoService);
                var partitions = new PartitionsViewModel();
                var executor = new EventExecutorService(new DeviceEventManager(), eventAggregator, deviceInfoService, status, inputs, outputs, partitions, description, logViewModel);
                var listener = new EventListnerService(new MonitorState(), deviceInfoService, null, eventAggregator, executor, logViewModel);
                var languageService = new LanguageService();
                languageService.SetLanguage("en-GB");
                var connectionService = new ConnectionService(listener, new SnapService(), languageService);

                var connection = connectionService.Connect(ProgramPort);
                Assert.True(connection.supported);
                Assert.Equal(DeviceType.CPX200NB, connection.DeviceModel.DeviceType);
                deviceInfoService.SetDevice(connection.DeviceModel);
                foreach (IInitializableView panel in new IInitializableView[] { description, status, inputs, outputs, partitions })
                {
                    panel.Initialize(connection.DeviceModel);
                }
                var listening = connectionService.StartListen(connection);
                WaitFor(() => description.Description.SN == "1234567");
                connectionService.Disconnect(connection.SerialPort);

                // Stop ends the listening as PortViewModel expects it: cancelled, not failed.
                Assert.IsType<TaskCanceledException>(Assert.Throws<AggregateException>(() => listening.Wait(5000)).InnerException);
                Assert.Equal("1234567", description.Description.SN);
                Assert.Equal(DeviceType.CPX200NB.ToString(), description.Description.Type);
                // Signal quality 20 of 32.
                Assert.Equal(62, status.Status.Signal.Value);
                Assert.Contains($"{Resources.Resource.Device}: CPX200NB, {Resources.Resource.SerialNumber}: 1234567{Environment.NewLine}", logLines);
            }
            finally
            {
                device.Kill();
                device.WaitForExit();
                Line("stop " + app.Folder);
                Directory.Delete(app.Folder, true);
            }
        }
    }
}
