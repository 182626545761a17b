/*
 * Double-word parameter at index 13, passed straight to the DWordParam base.
 */
namespace Memory
{
	public class AG_CONNECTION_DELAY_SECONDARY : DWordParam
	{
		public AG_CONNECTION_DELAY_SECONDARY(uint iValue)
			: base(13, iValue)
		{
		}//AG_CONNECTION_DELAY_SECONDARY
	} //AG_CONNECTION_DELAY_SECONDARY
} //namespace Memory
