/*
 * Byte parameter at index 9, built from the given byte.
 */
namespace Memory
{
	public class GD30V2_DTMF_CONFIRMATION_KEY : ByteParam
	{
		public GD30V2_DTMF_CONFIRMATION_KEY(byte value) : base(9, value) { }
	} //GD30V2_DTMF_CONFIRMATION_KEY
} //namespace Memory
