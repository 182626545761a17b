/*
 * Str256Param string at index 1, with text that defaults to empty.
 */
namespace Memory
{
	public class GD30_INPUT1_MESSAGE : Str256Param
	{
		public GD30_INPUT1_MESSAGE(string value = "") : base(1, value) { }
	} //GD30_INPUT1_MESSAGE
} //namespace Memory
