/*
 * Double-word parameter at index 18, built from the given value.
 */
namespace Memory
{
	public class GD30V2_PARTITION2_INPUTS : DWordParam
	{
		public GD30V2_PARTITION2_INPUTS(uint value) : base(18, value) { }
	} //GD30V2_PARTITION2_INPUTS
} //namespace Memory
