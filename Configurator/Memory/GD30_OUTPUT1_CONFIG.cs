/*
 * Double-word parameter at index 19, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_OUTPUT1_CONFIG : DWordParam
	{
		public GD30_OUTPUT1_CONFIG(uint value = 0) : base(19, value) { }
	} //GD30_OUTPUT1_CONFIG
} //namespace Memory
