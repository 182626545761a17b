/*
 * Two bitwise CRC calculators whose result is fixed at construction: Crc16 shifts each byte in
 * from the top bit first, while Crc8 shifts bits out from the bottom and feeds the polynomial back
 * in reflected form.
 */
using System;

namespace Configurator.Logic.Security
{
	public class Crc16 : ICrc
	{
		public Crc16(byte[] buf, int offset, int len, uint poly, uint init)
		{
			for (int i = 0; i < len; ++i)
			{
				init ^= ((UInt32)buf[offset + i]) << 8;
				for (int j = 0; j < 8; ++j)
				{
					init = (init & 0x8000) != 0 ? (init << 1) ^ poly : init << 1;
				}
			}
			// With a 16-bit poly, bits that pile up above bit 15 never affect the lower 16, so
			// masking once at the end is enough.
			Value = init & 0xffff;
		}

		public uint Value { get; private set; }

		public void Reset()
		{
			Value = 0;
		}
	}

	public class Crc8 : ICrc
	{
		public Crc8(byte[] bytes, int iOffset, int len, int poly, int init = 0)
		{
			var crc = (byte)init;
			for (int i = iOffset; i < iOffset + len; ++i)
			{
				byte ch = bytes[i];
				for (int j = 0; j < 8; j++)
				{
					var bit = (crc ^ ch) & 0x01;
					if (bit > 0)
					{
						crc ^= (byte)poly;
					}
					crc >>= 1;
					if (bit > 0)
					{
						crc |= 0x80;
					}
					ch >>= 1;
				}
			}
			Value = crc;
		}

		public uint Value { get; private set; }

		public void Reset()
		{
			// Reset only zeroes Value; nothing is recomputed.
			Value = 0;
		}
	}

}
