namespace Memory
{
	/// <summary>
	/// RFID timeout, stored in DWordParam slot 19.
	/// </summary>
	public class AG_RFID_TIMEOUT : DWordParam
	{
		public AG_RFID_TIMEOUT(uint iValue)
			: base(19, iValue)
		{
		}//AG_RFID_TIMEOUT
	} //AG_RFID_TIMEOUT
} //namespace Memory
