/*
 * Decodes a multi-status monitor event: a buffer of type-tagged packages, each turned into either
 * a zone status record or a plain unsigned number. The constructor walks the buffer, GetPackage
 * chooses the decoder by type, and ToDebugString prints every package. These events answer false
 * to ShowOnLog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Monitor.MonitorTypes;
using Domain.Device.Events;
using Domain.Models;

namespace Domain.Monitor.MonitorTypes
{
	public class MonitorEventMultiStatus : MonitorEvent
	{
		public enum DataType
		{
			Unknown = 0,
			Alarms,
			Lock,
			Tamper,
			Timeouts,
			OutputsAlarms,
			PartitionsState,
			BatteryVoltage,
			ACVoltage,
			PSTNVoltage,
			PSTNThreshold,
			Failures,
			Wireless,
			WirelessSignalStrength,
			MobileTech,
			ServerConn,
			PartitionStatus,
			Service,
			Malfunction,
			ZoneStatus,
			InputsOpenViolation,
			InputsClosingCountdown,
			Alarm_fs,
			Bypass_fs
		}

		/// <summary>
		/// Equals needs an equal Type and Data.Equals, so zone records compare through
		/// ZoneMultiStatus.Equals and numbers compare by value.
		/// </summary>
		public class Package
		{
			public DataType Type { get; set; }

			public object Data { get; set; }

			public override bool Equals(object obj)
			{
				var package = obj as Package;

				if (package == null)
					return false;

				if (this.Type != package.Type || !this.Data.Equals(package.Data))
					return false;

				return true;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		public ICollection<Package> Packages { get; set; }

		/// <summary>
		/// Buffer from offset: one count byte (0 to 255), then for each package a type byte, a
		/// length byte and that many payload bytes. For example, 02, 01 01 05, 07 02 34 12 gives an
		/// Alarms package and a BatteryVoltage package. A buffer shorter than its lengths claim
		/// makes the indexing throw.
		/// </summary>
		public MonitorEventMultiStatus(DateTime dateTime, byte signal, byte ber, byte[] data, int offset)
			: base(dateTime, signal, ber)
		{
			Packages = new List<Package>();

			UInt16 packageCount = data[offset++];
			for (int i = 0; i < packageCount; i++)
			{
				DataType type = (DataType)data[offset++];
				byte length = data[offset++];
				Packages.Add(GetPackage(i, type, data, offset, length));
				// GetPackage gets offset by value, so the cursor is moved past the payload here.
				offset += length;
			}
		}

		private Package GetPackage(int index, DataType type, byte[] data, int offset, int length)
		{
			var package = new Package
			{
				Type = type
			};

			// Only type 19, ZoneStatus, becomes a ZoneMultiStatus; every other byte, including
			// values with no enum member, becomes a boxed ulong.
			if (type == DataType.ZoneStatus)
				package.Data = GetZoneMultiStatus(index, data, offset, length);
			else
				package.Data = GetValue(data, offset, length);

			return package;
		}

		private ZoneMultiStatus GetZoneMultiStatus(int index, byte[] data, int offset, int length)
		{
			ZoneMultiStatus zoneMultiStatus = new ZoneMultiStatus();

			// The stream covers only this package's bytes, so everything ZoneMultiStatus reads,
			// including its trailing extra data, comes from this package alone.
			using (var ms = new MemoryStream(data, offset, length))
			{
				using (var reader = new BinaryReader(ms))
				{
					zoneMultiStatus.Deserialize(reader);
				}
			}

			return zoneMultiStatus;
		}

		private object GetValue(byte[] data, int offset, int length)
		{
			ulong value = 0;
			// Length 3 is read as a ushort and a byte; 0 or above 8 gives 0.
			switch (length)
			{
				case 1:
					value = Configurator.Logic.Common.Functions.getLEByte(data, offset);
					break;
				case 2:
					value = Configurator.Logic.Common.Functions.getLEUshort(data, offset);
					break;
				// For example, a ushort of 0x1234 and a third byte of 0x05 combine to 0x051234.
				case 3:
					value = (ulong)Configurator.Logic.Common.Functions.getLEUshort(data, offset)
						| ((ulong)Configurator.Logic.Common.Functions.getLEByte(data, offset + 2) << 16);
					break;
				case 4:
					value = Configurator.Logic.Common.Functions.getLEUint(data, offset);
					break;
				case 5:
				case 6:
				case 7:
				case 8:
					value = Configurator.Logic.Common.Functions.getLEUlong(data, offset, length);
					break;
			}

			return value;
		}

		public override string ToString(IDeviceEventManager deviceEventManager)
		{
			return base.ToString(deviceEventManager);
		}

		public override string ToDebugString()
		{
			// Each package goes on a new line as its type name and its Data's own ToString, ahead
			// of the base event's debug text.
			var sb = new StringBuilder();

			foreach (var package in Packages)
				sb.Append(Environment.NewLine + package.Type + " " + package.Data + ", ");

			return "MultiStatus: { " + sb.ToString() + "} " + base.ToDebugString();
		}

		public override bool ShowOnLog()
		{
			return false;
		}
	}
}
