/*
 * Double-word parameter at index 16, built from the given value.
 */
namespace Memory
{
	public class GD30V2_PARTITION1_EXIT_TIME : DWordParam
	{
		public GD30V2_PARTITION1_EXIT_TIME(uint value) : base(16, value) { }
	} //GD30V2_PARTITION1_EXIT_TIME
} //namespace Memory
