/*
 * Byte parameter at index 22, built from the given byte.
 */
namespace Memory
{
	public class GD30V2_PHONE_MESSAGE_REPEATS : ByteParam
	{
		public GD30V2_PHONE_MESSAGE_REPEATS(byte value) : base(22, value) { }
	} //GD30V2_PHONE_MESSAGE_REPEATS
} //namespace Memory
