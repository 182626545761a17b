/*
 * Double-word parameter at index 5 + n; for n = 3 the index is 8.
 */
namespace Memory
{
	public class GD30V2_PHONE_INPUTS : DWordParam
	{
		public GD30V2_PHONE_INPUTS(int n, uint value) : base(5 + n, value) { }
	} //GD30V2_PHONE_INPUTS
} //namespace Memory
