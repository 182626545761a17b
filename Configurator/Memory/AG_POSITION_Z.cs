/*
 * Word parameter at index 5, built from the given 16-bit value.
 */
namespace Memory
{

	public class AG_POSITION_Z : WordParam
	{
		public AG_POSITION_Z(ushort iValue)
			: base(5, iValue)
		{

		}//AG_POSITION_Z

	}

}
