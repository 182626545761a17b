/*
 * Double-word parameter at index 37, built from the given value.
 */
namespace Memory
{
	public class GD30V2_CONNECTION_RPT_SECONDARY0 : DWordParam
	{
		public GD30V2_CONNECTION_RPT_SECONDARY0(uint value) : base(37, value) { }
	} //GD30V2_CONNECTION_RPT_SECONDARY0
} //namespace Memory
