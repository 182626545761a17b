namespace Memory
{
	/// <summary>
	/// SMS test period, stored in DWordParam slot 2.
	/// </summary>
	public class AG_SMS_TEST_PERIOD : DWordParam
	{
		public AG_SMS_TEST_PERIOD(uint iValue)
			: base(2, iValue)
		{
		}//AG_SMS_TEST_PERIOD

	} //AG_SMS_TEST_PERIOD
} //namespace Memory
