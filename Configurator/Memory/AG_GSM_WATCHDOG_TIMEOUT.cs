/*
 * Double-word parameter at index 7, built from the given value.
 */
namespace Memory
{
	public class AG_GSM_WATCHDOG_TIMEOUT : DWordParam
	{
		public AG_GSM_WATCHDOG_TIMEOUT(uint iValue)
			: base(7, iValue)
		{

		}//AG_GSM_WATCHDOG_TIMEOUT

	} //AG_GSM_WATCHDOG_TIMEOUT
} //namespace Memory
