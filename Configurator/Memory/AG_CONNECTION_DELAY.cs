namespace Memory
{
	/// <summary>
	/// Connection delay, stored in DWordParam slot 3.
	/// </summary>
	public class AG_CONNECTION_DELAY : DWordParam
	{
		public AG_CONNECTION_DELAY(uint iValue)
			: base(3, iValue)
		{
		}//AG_CONNECTION_DELAY

	} //AG_CONNECTION_DELAY
} //namespace Memory
