/*
 * Describes one wireless line by device class and number, plus display options that are handed to
 * WirelessCommon.WirelessLineName, which builds Name anew on every read.
 */
using Configurator.Devices.Wireless;

namespace Domain.Device.Wireless
{
	public class WirelessLine
	{
		WirelessDeviceClass lineClass;
		uint number;
		private bool namesA1D8;
		private int outputNumberDisplayOffset;
		string specialName = "";

		/// <summary>
		/// Only class and number are required; the display options default to an empty special
		/// name, false and an offset of 0.
		/// </summary>
		public WirelessLine(WirelessDeviceClass lineClass, uint number, string specialName = "", bool namesA1D8 = false, int outputNumberDisplayOffset = 0)
		{
			this.lineClass = lineClass;
			this.number = number;
			this.specialName = specialName;
			this.namesA1D8 = namesA1D8;
			this.outputNumberDisplayOffset = outputNumberDisplayOffset;
		}

		public uint Number
		{
			get
			{
				return number;
			}
		}

		public WirelessDeviceClass Class
		{
			get
			{
				return lineClass;
			}
		}

		public WirelessLine Value
		{
			get
			{
				return this;
			}
		}

		public string Name
		{
			get
			{
				return WirelessCommon.WirelessLineName(lineClass, (int)number, specialName, namesA1D8, outputNumberDisplayOffset);
			}
		}

		/// <summary>
		/// Orders lines by number, with outputs after every other class. For example, input 3
		/// against output 1 compares 3 with 1001, so the input comes first.
		/// </summary>
		public static int Sort(WirelessLine x, WirelessLine y)
		{
			uint xnum = x.Number;
			uint ynum = y.Number;

			// put outputs to the end of list
			if (x.Class == WirelessDeviceClass.OUTPUT) xnum += 1000;
			if (y.Class == WirelessDeviceClass.OUTPUT) ynum += 1000;

			return xnum.CompareTo(ynum);
		}
	}
}
