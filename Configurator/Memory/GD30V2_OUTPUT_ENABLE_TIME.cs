/*
 * Double-word parameter at index 1, built from the given value.
 */
namespace Memory
{
	public class GD30V2_OUTPUT_ENABLE_TIME : DWordParam
	{
		public GD30V2_OUTPUT_ENABLE_TIME(uint value) : base(1, value) { }
	} //GD30V2_OUTPUT_ENABLE_TIME
} //namespace Memory
