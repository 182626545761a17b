/*
 * Double-word parameter at index 1, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_ENTRY0_TIMEOUT : DWordParam
	{
		public GD30_ENTRY0_TIMEOUT(uint value = 0) : base(1, value) { }
	} //GD30_ENTRY0_TIMEOUT
} //namespace Memory
