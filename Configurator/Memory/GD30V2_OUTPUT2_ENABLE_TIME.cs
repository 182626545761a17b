/*
 * Double-word parameter at index 3, built from the given value.
 */
namespace Memory
{
	public class GD30V2_OUTPUT2_ENABLE_TIME : DWordParam
	{
		public GD30V2_OUTPUT2_ENABLE_TIME(uint value) : base(3, value) { }
	} //GD30V2_OUTPUT2_ENABLE_TIME
} //namespace Memory
