/*
 * Double-word parameter at index 23, built from the given unsigned value.
 */
namespace Memory
{

	public class AG_ACCEL_TILT_PREALARM : DWordParam
	{
		public AG_ACCEL_TILT_PREALARM(uint iValue)
			: base(23, iValue)
		{

		}//AG_ACCEL_TILT_PREALARM

	}
}
