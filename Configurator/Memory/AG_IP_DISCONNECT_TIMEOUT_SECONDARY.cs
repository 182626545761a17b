/*
 * Double-word parameter at index 12, with the value passed unchanged to DWordParam.
 */
namespace Memory
{
	public class AG_IP_DISCONNECT_TIMEOUT_SECONDARY : DWordParam
	{
		public AG_IP_DISCONNECT_TIMEOUT_SECONDARY(uint iValue)
			: base(12, iValue)
		{
		}//AG_IP_DISCONNECT_TIMEOUT_SECONDARY
	} //AG_IP_DISCONNECT_TIMEOUT_SECONDARY
} //namespace Memory
