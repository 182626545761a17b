/*
 * Double-word parameter at index 36, built from the given value.
 */
namespace Memory
{
	public class GD30V2_CONNECTION_RPT : DWordParam
	{
		public GD30V2_CONNECTION_RPT(uint value) : base(36, value) { }
	} //GD30V2_CONNECTION_RPT
} //namespace Memory
