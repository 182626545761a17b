/*
 * Double-word parameter at index 0, built from the given value.
 */
namespace Memory
{
	public class GD30V2_SMS_TEST_PERIOD : DWordParam
	{
		public GD30V2_SMS_TEST_PERIOD(uint value) : base(0, value) { }
	} //GD30V2_SMS_TEST_PERIOD
} //namespace Memory
