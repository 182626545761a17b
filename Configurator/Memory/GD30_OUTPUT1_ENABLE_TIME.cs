/*
 * Double-word parameter at index 18, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_OUTPUT1_ENABLE_TIME : DWordParam
	{
		public GD30_OUTPUT1_ENABLE_TIME(uint value = 0) : base(18, value) { }
	} //GD30_OUTPUT1_ENABLE_TIME
} //namespace Memory
