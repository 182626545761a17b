/*
 * Str16Param string at index 10, with text that defaults to empty.
 */
namespace Memory
{
	public class GD30_PIN_CODE_LONG : Str16Param
	{
		public GD30_PIN_CODE_LONG(string value = "") : base(10, value) { }
	} //GD30_PIN_CODE_LONG
} //namespace Memory
