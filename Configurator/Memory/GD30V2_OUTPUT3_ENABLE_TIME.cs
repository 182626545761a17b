/*
 * Double-word parameter at index 21, built from the given value.
 */
namespace Memory
{

	public class GD30V2_OUTPUT3_ENABLE_TIME : DWordParam
	{
		public GD30V2_OUTPUT3_ENABLE_TIME(uint value) : base(21, value) { }
	} //GD30V2_OUTPUT3_ENABLE_TIME
}
