/*
 * Double-word parameter at index 6, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_OUTPUT0_CONFIG : DWordParam
	{
		public GD30_OUTPUT0_CONFIG(uint value = 0) : base(6, value) { }
	} //GD30_OUTPUT0_CONFIG
} //namespace Memory
