/*
 * Word parameter at index 2, built from the given 16-bit value.
 */
namespace Memory
{

	public class AG_MANDOWN_ACCELERATION : WordParam
	{
		public AG_MANDOWN_ACCELERATION(ushort iValue)
			: base(2, iValue)
		{

		}//AG_MANDOWN_ACCELERATION

	}

}
