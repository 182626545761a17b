/*
 * Wraps the given serial port in a snap port adapter and returns a new command object for it on
 * every call.
 */
using System.IO.Ports;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;

namespace DeviceMonitor.Core.Services
{
    public class SnapService : ISnapService
    {
        public SnapCommands GetSnapCommands(SerialPort serialPort)
        {
            return new SnapCommands(new SnapSerialPort(serialPort));
        }
    }
}
