/*
 * Holds a byte array, an integer and a device type in public fields.
 */
using ProgramatorLX.Common;
namespace ProgramatorLX.Forms
{
	internal class FifoMap
	{
		public byte[] map;
		public int fifoVer;
		public ENDeviceType deviceType;
	}
}
