/*
 * Str256Param string at index 0, with text that defaults to empty.
 */
namespace Memory
{
	public class GD30_TEST_MESSAGE : Str256Param
	{
		public GD30_TEST_MESSAGE(string value = "") : base(0, value) { }
	} //GD30_TEST_MESSAGE
} //namespace Memory
