/*
 * Double-word parameter at index 9, built from the given value.
 */
namespace Memory
{
	public class AG_GSM_WATCHDOG_OPTIONS : DWordParam
	{
		public AG_GSM_WATCHDOG_OPTIONS(uint iValue)
			: base(9, iValue)
		{
		}//AG_GSM_WATCHDOG_OPTIONS


	} //AG_GSM_WATCHDOG_OPTIONS
} //namespace Memory
