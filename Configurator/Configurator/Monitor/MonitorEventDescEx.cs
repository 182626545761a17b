/*
 * Parses a device description record from a raw event buffer into fields. The getters return these
 * fields and ToString prints them. ToFileOnly returns true for every such event.
 */
using System;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    public class MonitorEventDescEx:MonitorEventEx
    {
		private readonly ushort part;
		private readonly uint serial_number;
		private readonly uint product_id;
		private readonly uint product_version;
		private readonly uint firmware_version;
		private readonly uint board_version;
		private readonly uint prog_modules;
		public MonitorEventDescEx( IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset ):
        base( deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status ) {
			// The 22 bytes are a little-endian ushort part followed by five little-endian uints,
			// read at offset+2, +6, +10, +14 and +18. If the buffer is shorter, every field stays
			// 0.
			if(input.Length >= offset+22) {
				part = Memory.Common.getLEUshort( input, offset );
				offset += 2;
				serial_number = Memory.Common.getLEUint( input, offset );
				offset += 4;
				product_id = Memory.Common.getLEUint( input, offset );
				offset += 4;
				product_version = Memory.Common.getLEUint( input, offset );
				offset += 4;
				firmware_version = Memory.Common.getLEUint( input, offset );
				offset += 4;
				board_version = Memory.Common.getLEUint( input, offset );
				offset += 4;
				// prog_modules is read from offset+22 only when the whole buffer is at least 48
				// bytes long; otherwise it stays 0.
				if(input.Length >= 48) {
					prog_modules = Memory.Common.getLEUint( input, offset );
					offset += 4;
				}
			}
		}

		public ushort getPart() {
			return part;
		}
		public UInt32 getSerialNo() {
			return serial_number;
		}
		public UInt32 getProductId() {
			return product_id;
		}
		public UInt32 getProductVersion() {
			return product_version;
		}
		public UInt32 getFirmwareVersion() {
			return firmware_version;
		}
		public UInt32 getBoardVersion() {
			return board_version;
		}
		public UInt32 getProgModules() {
			return prog_modules;
		}
		/// <summary>
		/// Prints the first six fields; prog_modules is available only through getProgModules.
		/// </summary>
		public override string ToString() {
			return "Status: " +
							"part "+part+
							" serial_number "+serial_number +
							" product_id "+product_id+
							" product_version "+product_version +
							" firmware_version "+firmware_version +
							" board_version " + board_version;
		}
		internal override bool ToFileOnly() {
			return true;
		}
    }
}
