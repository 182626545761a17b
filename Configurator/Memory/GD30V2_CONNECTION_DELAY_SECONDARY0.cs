/*
 * Double-word parameter at index 35, built from the given value.
 */
namespace Memory
{
	public class GD30V2_CONNECTION_DELAY_SECONDARY0 : DWordParam
	{
		public GD30V2_CONNECTION_DELAY_SECONDARY0(uint value) : base(35, value) { }
	} //GD30V2_CONNECTION_DELAY_SECONDARY0
} //namespace Memory
