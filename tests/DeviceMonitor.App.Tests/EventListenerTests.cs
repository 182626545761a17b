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
using Configurator.Logic.Connection.Snap;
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

        /// <summary>The log file the save dialog is answered with; no saved configuration.</summary>
        private class LogFile : IFileIOService
        {
            public List<string> Saved { get; } = new List<string>();

            public string GetPathToNewFile(string filter, string defaultExt, string filePath) => "monitor.log";

            public void Append(string filePath, string text)
            {
                lock (Saved) Saved.Add(text);
            }

            public string LoadData(string path) => throw new IOException();

            public void SaveData(string path, string data)
            {
            }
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
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LD_PRELOAD")), "start the tests with stubs/SerialDevice/ptyshim.c preloaded (README)");
            var app = new AppIn();
            Line("start " + app.Folder + " " + ProgramPort);
            // A CPX200NB (product id and version as Configurator.Logic recognises them), streaming its monitor frames.
            var device = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SerialDevice.exe") + " --port " + app.Folder + "/device --peer " + ProgramPort
                + " --monitor --interval 100 --frames 006 --info 6=00600000 --info 7=00010203") { UseShellExecute = false });
            try
            {
                new Application();
                var eventAggregator = new EventAggregator();
                var logLines = new List<string>();
                eventAggregator.GetEvent<AppendTextEvent>().Subscribe(line => { lock (logLines) logLines.Add(line.ColoredText.Text); });
                var deviceInfoService = new DeviceInfoService();
                var logFile = new LogFile();
                var logViewModel = new LogViewModel(logFile, new ConfigurationService(eventAggregator, logFile, app), eventAggregator);
                logViewModel.SelectSaveFileCommand.Execute(null);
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

                // Connect waits until the device describes itself.
                var connecting = Task.Run(() => connectionService.Connect(ProgramPort));
                Assert.True(connecting.Wait(20000), "no device description came");
                var connection = connecting.Result;
                Assert.True(connection.supported);
                Assert.Equal(DeviceType.CPX200NB, connection.DeviceModel.DeviceType);
                deviceInfoService.SetDevice(connection.DeviceModel);
                foreach (IInitializableView panel in new IInitializableView[] { description, status, inputs, outputs, partitions })
                {
                    panel.Initialize(connection.DeviceModel);
                }
                // The device logs an event (the service code given over the same line), then streams again.
                // A monitor frame still on its way may be read as the answer: ask again then.
                var snap = new SnapService().GetSnapCommands(connection.SerialPort);
                for (int attempt = 0; ; attempt++)
                {
                    try { snap.CheckPIN("1234"); break; }
                    catch (SnapException) when (attempt < 5) { }
                }
                snap.SetDiagnosticModeRequest();
                connectionService.StartListen(connection);
                Func<string, bool> accessCodeLine = line => line.Contains(Resources.Resource.MonitorEventEvent_ACCESS_CODE);
                WaitFor(() => { lock (logLines) return description.Description.SN == "1234567" && logLines.Any(accessCodeLine); });
                // Stop. (Under Mono a SerialPort.Read of 0 bytes waits for data, so the listener's
                // read fails when the port closes instead of ending at the cancellation.)
                connectionService.Disconnect(connection.SerialPort);

                Assert.Equal("1234567", description.Description.SN);
                Assert.Equal(DeviceType.CPX200NB.ToString(), description.Description.Type);
                // Signal quality 20 of 32; the status frame's mains voltage, 2300 mV.
                Assert.Equal(62, status.Status.Signal.Value);
                Assert.Equal(2.3, status.Status.AC.Value);
                Assert.Contains($"{Resources.Resource.Device}: CPX200NB, {Resources.Resource.SerialNumber}: 1234567{Environment.NewLine}", logLines);
                Assert.Contains(logLines, line => accessCodeLine(line));
                // Only events are saved, not the status and description frames.
                Assert.NotEmpty(logFile.Saved);
                Assert.All(logFile.Saved, line => Assert.True(accessCodeLine(line), line));
            }
            finally
            {
                if (!device.HasExited)
                {
                    device.Kill();
                    device.WaitForExit();
                }
                Line("stop " + app.Folder);
                Directory.Delete(app.Folder, true);
            }
        }
    }
}
