/*
 * Models one zone's status record from a multi-status package and reads or writes it as binary.
 * Deserialize fills the fields in wire order, wraps the mode in the wired and wireless decorators,
 * turns the trailing bytes into ExtraData, and only then looks up a device name from the serial
 * number. Equality compares every decoded field plus the extra-data text.
 */
using System;
using System.IO;
using System.Linq;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Events;
using Domain.Device.Inputs.ResponseType;
using Domain.Device.Inputs.ZoneMode;
using Domain.Device.Inputs.ZoneMode.Decorators;
using Domain.Interfaces;
using Domain.Models.MultiStatusModels;

namespace Domain.Models
{
	public class ZoneMultiStatus : ISerializable
	{
		public byte Zone { get; set; }
		public IInputZoneMode ZoneMode { get; set; }
		public InputResponseTypeModel ZoneType { get; set; }
		public byte ZonePartitions { get; set; }
		public byte ZoneOptions { get; set; }
		public byte DatabaseIdx { get; set; }
		public byte SignalStrength { get; set; }
		public string SignalStrengthText
		{
			get
			{
				// Passes the byte's decimal text, e.g. "75", to StringToPercentValue.
				return Domain.Common.TypeConverters.StringToPercentValue(SignalStrength.ToString());
			}
		}
		public ZoneStatusByte ZoneStatusByte { get; set; }
		public UInt32 SerialNumber { get; set; }
		/// <summary>
		/// Derived from SerialNumber on each read.
		/// </summary>
		public bool IsGasDetector => Functions.IsGasDetector(SerialNumber);
		public UInt32 SecondsFromLastUpdate { get; set; }

		public ExtraData ExtraData { get; set; }
		/// <summary>
		/// True only when extra data exists and at least one name/value pair was parsed from it.
		/// </summary>
		public bool ShowExtraData => ExtraData != null && ExtraData.Pairs.Count > 0;

		public ZoneMultiStatus()
		{
			// Created up front so Deserialize can fill this instance in place.
			ZoneStatusByte = new ZoneStatusByte();
		}

		/// <summary>
		/// Layout: zone, mode, response type, partitions, options, database index, signal strength
		/// and status, one byte each, then serial number and seconds since update as 4-byte
		/// little-endian values, 16 bytes in all; every remaining byte is extra data.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			Zone = reader.ReadByte();

			byte zoneMode = reader.ReadByte();
			
			// The wired decorator wraps the plain mode first and the wireless one wraps that;
			// Serialize and Equals read the mode back through ZoneMode.Type.
			ZoneMode = new InputZoneModeWirelessDecorator(new InputZoneModeWiredDecorator(new InputZoneMode() { Type = (InputZoneModeType)zoneMode }));
			
			ZoneType = new InputResponseTypeModel() { Type = (InputResponseType)reader.ReadByte() };
			ZonePartitions = reader.ReadByte();
			ZoneOptions = reader.ReadByte();
			DatabaseIdx = reader.ReadByte();
			SignalStrength = reader.ReadByte();
			ZoneStatusByte.Deserialize(reader);
			ZoneStatusByte.IsGasDetector = IsGasDetector;

			SerialNumber = reader.ReadUInt32();
			SecondsFromLastUpdate = reader.ReadUInt32();
			// Consumes the rest of the stream; when called from MonitorEventMultiStatus, that
			// stream ends at the package boundary.
			ExtraData = new ExtraData(new string(Functions.ByteArrayToCharArray(reader.ReadAllBytes())));
			
			// Must come after SerialNumber is read, since the name is derived from it.
			CheckWirelessDeviceName();
		}

		public void Serialize(BinaryWriter writer)
		{
			writer.Write(Zone);
			writer.Write((byte)ZoneMode.Type);
			writer.Write((byte)ZoneType.Type);
			writer.Write(ZonePartitions);
			writer.Write(ZoneOptions);
			writer.Write(DatabaseIdx);
			writer.Write(SignalStrength);
			ZoneStatusByte.Serialize(writer);
			writer.Write(SerialNumber);
			writer.Write(SecondsFromLastUpdate);
			writer.Write(ExtraData.Input);
		}

		public override string ToString()
		{
			return "ZoneMultiStatus: { Zone " + Zone +
				", ZoneMode " + ZoneMode +
				", ZoneType " + ZoneType +
				", ZonePartitions " + ZonePartitions +
				", ZoneOptions " + ZoneOptions +
				", DatabaseIdx " + DatabaseIdx +
				", SignalStrength " + SignalStrength +
				", " + ZoneStatusByte +
				", SerialNumber " + SerialNumber +
				", SecondsFromLastUpdate " + SecondsFromLastUpdate +
				", ExtraData '" + ExtraData.Input + "'} ";
		}

		public override bool Equals(Object obj)
		{
			var other = obj as ZoneMultiStatus;

			if (other == null)
				return false;

			// A null or non-ZoneMultiStatus argument gives false; the extra-data text must match
			// character by character.
			if (SerialNumber != other.SerialNumber ||
				SecondsFromLastUpdate != other.SecondsFromLastUpdate ||
				DatabaseIdx != other.DatabaseIdx ||
				Zone != other.Zone ||
				ZoneMode.Type != other.ZoneMode.Type ||
				ZoneType.Type != other.ZoneType.Type ||
				ZonePartitions != other.ZonePartitions ||
				ZoneOptions != other.ZoneOptions ||
				SignalStrength != other.SignalStrength ||
				!ZoneStatusByte.Equals(other.ZoneStatusByte) ||
				!ExtraData.Input.SequenceEqual(other.ExtraData.Input))
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		void CheckWirelessDeviceName()
		{
			ZoneMode.DeviceName = Configurator.Devices.Wireless.WirelessDeviceInfoDetails.OldCpxWiLessDevicesSerializer.CheckSerialToStringWithDeviceType(SerialNumber);
		}
	}
}
