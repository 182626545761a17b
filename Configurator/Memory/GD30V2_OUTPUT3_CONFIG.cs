/*
 * Double-word parameter at index 19, built from the given value.
 */
namespace Memory
{

	public class GD30V2_OUTPUT3_CONFIG : DWordParam
	{
		public GD30V2_OUTPUT3_CONFIG(uint value) : base(19, value) { }
	} //GD30V2_OUTPUT3_CONFIG
}
