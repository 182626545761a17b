/*
 * Decodes a device description event, a 2-byte part number and five little-endian 32-bit
 * identifiers plus an optional sixth, which is neither shown in the log nor saved to file.
 */
using System.Windows.Media;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;
	using System;

	public class MonitorEventDesc : MonitorEvent
    {
        public ushort Part { get; private set; }
        public UInt32 SerialNumber { get; private set; }
        public UInt32 ProductId { get; private set; }
        public UInt32 ProductVersion { get; private set; }
        public UInt32 FirmwareVersion { get; private set; }
        public UInt32 BoardVersion { get; private set; }
        public UInt32 SoftModules { get; private set; }
        public MonitorEventDesc(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
        {
			// The six fixed fields need 22 bytes from offset, and shorter payloads leave every
			// property at 0; with offset 10, data must be at least 32 bytes long.
			if (data.Length >= offset + 22) 
			{
				this.Part = Functions.getLEUshort(data, offset);
				this.SerialNumber = Functions.getLEUint(data, offset + 2);
				this.ProductId = Functions.getLEUint(data, offset + 6);
				this.ProductVersion = Functions.getLEUint(data, offset + 10);
				this.FirmwareVersion = Functions.getLEUint(data, offset + 14);
				this.BoardVersion = Functions.getLEUint(data, offset + 18);

				// SoftModules is read only when four more bytes follow, so with offset 10 the
				// array needs 36 bytes.
				if (data.Length >= (offset + 22 + 4)) 
				{
					this.SoftModules = Functions.getLEUint(data, offset + 22);
				}
			}
        }
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            return base.ToString(deviceEventManager);
        }

        public override string ToDebugString()
        {
            return "Desc: {" +
                "Part " + Part +
                ", SerialNumber " + SerialNumber +
                ", ProductId " + ProductId +
                ", ProductVersion " + ProductVersion +
                ", FirmwareVersion " + FirmwareVersion +
                ", BoardVersion " + BoardVersion +
                ", SoftModules " + SoftModules +
                "}, " + base.ToDebugString();
        }
        public override bool ShowOnLog()
        {
            // SaveToFile inherits the base rule of returning ShowOnLog, so this also keeps the
            // event out of saved files.
            return false;
        }

        public override Color GetColorForLogGUI()
        {
            return White;
        }
    }
}
