/*
 * Byte parameter at index 9, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_CONFIRMATION_KEY : ByteParam
	{
		public GD30_CONFIRMATION_KEY(byte value = 0) : base(9, value) { }
	} //GD30_CONFIRMATION_KEY
} //namespace Memory
