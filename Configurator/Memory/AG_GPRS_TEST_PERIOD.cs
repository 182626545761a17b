namespace Memory
{
	/// <summary>
	/// GPRS test period, stored in DWordParam slot 1.
	/// </summary>
	public class AG_GPRS_TEST_PERIOD : DWordParam
	{
		public AG_GPRS_TEST_PERIOD(uint iValue)
			: base(1, iValue)
		{
		}//AG_GPRS_TEST_PERIOD

	} //AG_GPRS_TEST_PERIOD
} //namespace Memory
