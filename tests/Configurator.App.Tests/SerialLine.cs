using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Configurator.App.Tests
{
    /// <summary>
    /// A serial line (stubs/SerialDevice/serial-line.sh) with the device stand-in on its device end;
    /// the program's end is Port. Dispose ends the device and the line. The test process must
    /// preload the pty shim (LD_PRELOAD, see stubs/SerialDevice/README.md).
    /// </summary>
    public sealed class SerialLine : IDisposable
    {
        public string Port { get; }
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "serial-line-" + Guid.NewGuid().ToString("N"));
        public string Image => Path.Combine(Folder, "image.bin");
        private readonly Process _device;

        public SerialLine(string port, string deviceOptions = "", [CallerFilePath] string source = "")
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LD_PRELOAD")))
                throw new InvalidOperationException("start the tests with stubs/SerialDevice/ptyshim.c preloaded (LD_PRELOAD)");
            Port = port;
            Script = Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "SerialDevice", "serial-line.sh");
            Run("start " + Folder + " " + port);
            _device = Process.Start(new ProcessStartInfo("mono", Path.Combine(Path.GetDirectoryName(typeof(SerialLine).Assembly.Location), "SerialDevice.exe")
                + " --port " + Folder + "/device --peer " + port + " --image " + Image + " " + deviceOptions) { UseShellExecute = false });
        }

        private string Script { get; }

        private void Run(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("sh", Script + " " + arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        /// <summary>The device's flash image as last saved (it saves 0.1 s after a write).</summary>
        public byte[] ReadImage()
        {
            System.Threading.Thread.Sleep(300);
            return File.Exists(Image) ? File.ReadAllBytes(Image) : new byte[0];
        }

        public void Dispose()
        {
            if (!_device.HasExited)
            {
                _device.Kill();
                _device.WaitForExit();
            }
            Run("stop " + Folder);
        }
    }
}
