/*
 * Double-word parameter at index 15, with the value passed unchanged to DWordParam.
 */
namespace Memory
{
	public class AG_CONNECTION_REPEATS_SECONDARY : DWordParam
	{
		public AG_CONNECTION_REPEATS_SECONDARY(uint iValue)
			: base(15, iValue)
		{
		}//AG_CONNECTION_REPEATS_SECONDARY
	} //AG_CONNECTION_REPEATS_SECONDARY
} //namespace Memory
