/*
 * Double-word parameter at index 34, built from the given value.
 */
namespace Memory
{
	public class GD30V2_CONNECTION_DELAY : DWordParam
	{
		public GD30V2_CONNECTION_DELAY(uint value) : base(34, value) { }
	} //GD30V2_CONNECTION_DELAY
} //namespace Memory
