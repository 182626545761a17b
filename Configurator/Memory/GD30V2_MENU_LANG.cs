/*
 * Byte parameter at index 20, built from the given byte.
 */
namespace Memory
{
	public class GD30V2_MENU_LANG : ByteParam
	{
		public GD30V2_MENU_LANG(byte value) : base(20, value) { }
	} //GD30V2_MENU_LANG
} //namespace Memory
