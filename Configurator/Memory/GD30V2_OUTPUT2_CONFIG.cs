/*
 * Double-word parameter at index 4, built from the given value.
 */
namespace Memory
{
	public class GD30V2_OUTPUT2_CONFIG : DWordParam
	{
		public GD30V2_OUTPUT2_CONFIG(uint value) : base(4, value) { }
	} //GD30V2_OUTPUT2_CONFIG
} //namespace Memory
