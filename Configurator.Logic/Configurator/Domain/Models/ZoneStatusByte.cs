/*
 * Wraps one raw zone status byte and exposes its bit fields. Bits 0 and 1 form a low-battery level
 * from 0 to 3, then each bit from 2 (tamper) to 7 (reserved) is one flag. For example, 0x2D gives
 * LowBatteryWarning 1 with Tamper, Alarm and ServiceTime set. Equality compares only the raw byte,
 * not IsGasDetector.
 */
using System;
using System.IO;
using Domain.Interfaces;

namespace Domain.Models
{
	public class ZoneStatusByte : ISerializable
	{
		byte value;

		public byte LowBatteryWarning
		{
			get
			{
				return (byte)(value & 0x03);
			}
		}
		public Boolean Tamper
		{
			get
			{
				return ((value & 0x04) >> 2) != 0;
			}
		}
		public Boolean Alarm
		{
			get
			{
				return ((value & 0x08) >> 3) != 0;
			}
		}
		public Boolean Malfunction
		{
			get
			{
				return ((value & 0x10) >> 4) != 0;
			}
		}
		public Boolean ServiceTime
		{
			get
			{
				return ((value & 0x20) >> 5) != 0;
			}
		}
		public Boolean ReducedPower
		{
			get
			{
				return ((value & 0x40) >> 6) != 0;
			}
		}
		public Boolean Reserved
		{
			get
			{
				return ((value & 0x80) >> 7) != 0;
			}
		}
		public bool IsGasDetector { get; set; }
        
        public byte Value
        {
            get { return value; }
            set { this.value = value; }
        }

		/// <summary>
		/// Reads and writes exactly one byte, so the value round-trips unchanged.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			value = reader.ReadByte();
		}

		public void Serialize(BinaryWriter writer)
		{
			writer.Write(value);
		}

		/// <summary>
		/// Lists the decoded fields rather than the raw byte.
		/// </summary>
		public override string ToString()
		{
			return "ZoneStatusByte: { LowBatteryWarning " + LowBatteryWarning +
				", Tamper " + Tamper.ToString() +
				", Alarm " + Alarm.ToString() +
				", Malfunction " + Malfunction.ToString() +
				", ServiceTime " + ServiceTime.ToString() +
				", ReducedPower " + ReducedPower.ToString() +
				", Reserved " + Reserved.ToString() + "} ";
		}

		public override bool Equals(Object obj)
		{
			ZoneStatusByte zsb = obj as ZoneStatusByte;

			if (zsb == null)
				return false;

			if (value != zsb.value)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
