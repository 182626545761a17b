namespace Configurator.Logic.Security
{
	/// <summary>
	/// CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, start and final XOR 0xFFFFFFFF) over
	/// a byte range; Update adds further ranges to the running value.
	/// </summary>
	public class Crc32 : ICrc
	{
		private static readonly uint[] Table = MakeTable();

		private uint _crc = 0xFFFFFFFF;

		public Crc32()
		{
		}

		public Crc32(byte[] bytes) : this(bytes, 0, bytes.Length)
		{
		}

		public Crc32(byte[] bytes, int iOffset, int len)
		{
			Update(bytes, iOffset, len);
		}

		public uint Value
		{
			get { return _crc ^ 0xFFFFFFFF; }
		}

		public void Update(byte[] bytes, int iOffset, int len)
		{
			for (int i = iOffset; i < iOffset + len; ++i)
				_crc = Table[(_crc ^ bytes[i]) & 0xFF] ^ (_crc >> 8);
		}

		public void Reset()
		{
			_crc = 0xFFFFFFFF;
		}

		private static uint[] MakeTable()
		{
			var table = new uint[256];
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
				table[n] = c;
			}
			return table;
		}
	}
}
