/*
 * Holds the global option word at index 0, with single-bit masks that name its options.
 */
namespace Memory
{
	public class AG_GLOBAL_OPTIONS : DWordParam
	{
		/// <summary>
		/// Masks are separate bits that combine by OR and are tested by AND; for example MSK_UDP |
		/// MSK_FAST_SMS gives 258.
		/// </summary>
		public static uint MSK_UDP = 2u;

		public static uint MSK_SMSLIMIT_EVENTS = 4u;

		public static uint MSK_SMSLIMIT_TEST = 8u;

		public static uint MSK_SMSLIMIT_CMD = 32u;

		public static uint MSK_GPRS_MODE = 64u;

		public static uint MSK_CONNECT_NEXT = 128u;

		public static uint MSK_FAST_SMS = 256u;

		public static uint MSK_VIBRA_WHEN_CHARGER_ENABLE = 8192u;

		public static uint MSK_MANDOWN_WHEN_CHARGE_ENABLE = 16384u;

		public static uint MSK_SW_RESET_ENABLE = 32768u;

		public static uint MSK_SW_POWEROFF_ENABLE = 65536u;

		public AG_GLOBAL_OPTIONS(uint iValue)
			: base(0, iValue)
		{
		}//AG_GLOBAL_OPTIONS

	} //AG_GLOBAL_OPTIONS
} //namespace Memory
