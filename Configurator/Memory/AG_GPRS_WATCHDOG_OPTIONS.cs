/*
 * Double-word parameter at index 10, built from the given value.
 */
namespace Memory
{
	public class AG_GPRS_WATCHDOG_OPTIONS : DWordParam
	{
		public AG_GPRS_WATCHDOG_OPTIONS(uint iValue)
			: base(10, iValue)
		{
		}//AG_GPRS_WATCHDOG_OPTIONS
	} //AG_GPRS_WATCHDOG_OPTIONS
} //namespace Memory
