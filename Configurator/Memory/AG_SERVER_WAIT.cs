/*
 * Double-word parameter at index 21, built from the given value.
 */
namespace Memory
{

	public class AG_SERVER_WAIT : DWordParam
	{
		public AG_SERVER_WAIT(uint iValue)
			: base(21, iValue)
		{

		}//AG_SERVER_WAIT

	}
}
