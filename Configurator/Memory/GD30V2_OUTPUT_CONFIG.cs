/*
 * Double-word parameter at index 2, built from the given value.
 */
namespace Memory
{
	public class GD30V2_OUTPUT_CONFIG : DWordParam
	{
		public GD30V2_OUTPUT_CONFIG(uint value) : base(2, value) { }
	} //GD30V2_OUTPUT_CONFIG
} //namespace Memory
