/*
 * Double-word parameter at index 17, built from the given value.
 */
namespace Memory
{
	public class GD30V2_PARTITION1_ENTRY_TIME_ : DWordParam
	{
		public GD30V2_PARTITION1_ENTRY_TIME_(uint value) : base(17, value) { }
	} //GD30V2_PARTITION1_ENTRY_TIME_
} //namespace Memory
