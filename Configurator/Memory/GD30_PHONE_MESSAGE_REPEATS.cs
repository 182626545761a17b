/*
 * Double-word parameter at index 3, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_PHONE_MESSAGE_REPEATS : DWordParam
	{
		public GD30_PHONE_MESSAGE_REPEATS(uint value = 0) : base(3, value) { }
	} //GD30_PHONE_MESSAGE_REPEATS
} //namespace Memory
