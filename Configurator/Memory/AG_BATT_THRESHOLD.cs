/*
 * Word parameter at index 6, built from the given 16-bit value.
 */
namespace Memory
{

	public class AG_BATT_THRESHOLD : WordParam
	{
		public AG_BATT_THRESHOLD(ushort iValue)
			: base(6, iValue)
		{

		}//AG_BATT_THRESHOLD

	}

}
