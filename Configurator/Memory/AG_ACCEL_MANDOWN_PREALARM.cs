/*
 * Double-word parameter at index 22, built from the given unsigned value.
 */
namespace Memory
{

	public class AG_ACCEL_MANDOWN_PREALARM : DWordParam
	{
		public AG_ACCEL_MANDOWN_PREALARM(uint iValue)
			: base(22, iValue)
		{

		}//AG_ACCEL_MANDOWN_PREALARM

	}
}
