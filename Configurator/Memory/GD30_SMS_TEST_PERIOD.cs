/*
 * Double-word parameter at index 4, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_SMS_TEST_PERIOD : DWordParam
	{
		public GD30_SMS_TEST_PERIOD(uint value = 0) : base(4, value) { }
	} //GD30_SMS_TEST_PERIOD
} //namespace Memory
