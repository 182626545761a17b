/*
 * Word parameter at index 7, built from the given 16-bit value.
 */
namespace Memory
{

	public class AG_BATT_HYSTERESIS : WordParam
	{
		public AG_BATT_HYSTERESIS(ushort iValue)
			: base(7, iValue)
		{

		}//AG_BATT_HYSTERESIS

	}

}
