/*
 * Double-word parameter at index 8, built from the given value.
 */
namespace Memory
{
	public class AG_GPRS_WATCHDOG_TIMEOUT : DWordParam
	{
		public AG_GPRS_WATCHDOG_TIMEOUT(uint iValue)
			: base(8, iValue)
		{
		}//AG_GPRS_WATCHDOG_TIMEOUT

	} //AG_GPRS_WATCHDOG_TIMEOUT
} //namespace Memory
