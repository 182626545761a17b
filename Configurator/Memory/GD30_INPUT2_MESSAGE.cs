/*
 * Str256Param string at index 2, with text that defaults to empty.
 */
namespace Memory
{
	public class GD30_INPUT2_MESSAGE : Str256Param
	{
		public GD30_INPUT2_MESSAGE(string value = "") : base(2, value) { }
	} //GD30_INPUT2_MESSAGE
} //namespace Memory
