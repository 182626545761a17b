/*
 * Double-word parameter at index 17, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_ENTRY1_TIMEOUT : DWordParam
	{
		public GD30_ENTRY1_TIMEOUT(uint value = 0) : base(17, value) { }
	} //GD30_ENTRY1_TIMEOUT
} //namespace Memory
