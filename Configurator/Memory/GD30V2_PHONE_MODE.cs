/*
 * Byte parameter whose index is n itself, so n = 0 uses index 0.
 */
namespace Memory
{
	public class GD30V2_PHONE_MODE : ByteParam
	{
		public GD30V2_PHONE_MODE(int n, byte value) : base(n, value) { }
	} //GD30V2_PHONE_MODE
} //namespace Memory
