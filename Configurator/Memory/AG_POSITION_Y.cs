/*
 * Word parameter at index 4, built from the given 16-bit value.
 */
namespace Memory
{

	public class AG_POSITION_Y : WordParam
	{
		public AG_POSITION_Y(ushort iValue)
			: base(4, iValue)
		{

		}//AG_POSITION_Y

	}

}
