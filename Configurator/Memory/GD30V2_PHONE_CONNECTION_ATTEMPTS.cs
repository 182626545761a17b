/*
 * Byte parameter at index 21, built from the given byte.
 */
namespace Memory
{
	public class GD30V2_PHONE_CONNECTION_ATTEMPTS : ByteParam
	{
		public GD30V2_PHONE_CONNECTION_ATTEMPTS(byte value) : base(21, value) { }
	} //GD30V2_PHONE_CONNECTION_ATTEMPTS
} //namespace Memory
