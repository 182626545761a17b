namespace Memory
{
	/// <summary>
	/// SMS mode delay, stored in DWordParam slot 4.
	/// </summary>
	public class AG_SMSMODE_DELAY : DWordParam
	{
		public AG_SMSMODE_DELAY(uint iValue)
			: base(4, iValue)
		{
		}//AG_SMSMODE_DELAY

	} //AG_SMSMODE_DELAY
} //namespace Memory
