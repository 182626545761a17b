/*
 * Double-word parameter at index 20, built from the given value.
 */
namespace Memory
{

	public class GD30V2_PARTITION2_EXIT_TIME : DWordParam
	{
		public GD30V2_PARTITION2_EXIT_TIME(uint value) : base(20, value) { }
	} //GD30V2_PARTITION2_EXIT_TIME
}
