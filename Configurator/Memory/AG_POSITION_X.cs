/*
 * Word parameter at index 3, built from the given 16-bit value.
 */
namespace Memory
{

	public class AG_POSITION_X : WordParam
	{
		public AG_POSITION_X(ushort iValue)
			: base(3, iValue)
		{

		}//AG_POSITION_X

	}

}
