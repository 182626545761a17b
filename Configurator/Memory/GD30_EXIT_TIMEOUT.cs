/*
 * Double-word parameter at index 0, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_EXIT_TIMEOUT : DWordParam
	{
		public GD30_EXIT_TIMEOUT(uint value = 0) : base(0, value) { }
	} //GD30_EXIT_TIMEOUT
} //namespace Memory
