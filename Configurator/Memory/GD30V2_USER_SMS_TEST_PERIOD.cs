/*
 * Double-word parameter at index 15, built from the given value.
 */
namespace Memory
{
	public class GD30V2_USER_SMS_TEST_PERIOD : DWordParam
	{
		public GD30V2_USER_SMS_TEST_PERIOD(uint value) : base(15, value) { }
	} //GD30V2_USER_SMS_TEST_PERIOD
} //namespace Memory
