/*
 * Double-word parameter at index 14, built from the given value.
 */
namespace Memory
{
	public class GD30V2_PARTITION1_INPUTS : DWordParam
	{
		public GD30V2_PARTITION1_INPUTS(uint value) : base(14, value) { }
	} //GD30V2_PARTITION1_INPUTS
} //namespace Memory
