/*
 * Str16Param string at index 9, with text that defaults to empty.
 */
namespace Memory
{
	public class GD30_TEST_PHONE_NUMBER : Str16Param
	{
		public GD30_TEST_PHONE_NUMBER(string value = "") : base(9, value) { }
	} //GD30_TEST_PHONE_NUMBER
} //namespace Memory
