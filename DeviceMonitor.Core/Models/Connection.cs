/*
 * Groups what one device connection needs: the device model, the serial port, the connection type,
 * and a supported flag.
 */
using Configurator.Logic.Connection.Snap;
using DeviceMonitor.Core.Services;
using System;
using Configurator.Logic.Device;
using System.IO.Ports;
using Domain.Connection;

namespace DeviceMonitor.Core.Models
{
    public class Connection
    {
        public IDeviceModel DeviceModel { get; set; }

        public bool supported { get; set; }

        public SerialPort SerialPort { get; set; }

        public ConnectionType Type { get; set; }
    }
}
