/*
 * Double-word parameter at index 11, built from the given value.
 */
namespace Memory
{
	public class AG_IP_DISCONNECT_TIMEOUT : DWordParam
	{
		public AG_IP_DISCONNECT_TIMEOUT(uint iValue)
			: base(11, iValue)
		{
		}//AG_IP_DISCONNECT_TIMEOUT

	} //AG_IP_DISCONNECT_TIMEOUT
} //namespace Memory
