namespace Memory
{
	/// <summary>
	/// RFID limit, stored in DWordParam slot 20.
	/// </summary>
	public class AG_RFID_LIMIT : DWordParam
	{
		public AG_RFID_LIMIT(uint iValue)
			: base(20, iValue)
		{
		}//AG_RFID_LIMIT
	} //AG_RFID_LIMIT
} //namespace Memory
