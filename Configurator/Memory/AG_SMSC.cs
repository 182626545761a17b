namespace Memory
{
	/// <summary>
	/// SMS centre number, stored in Str16Param slot 3.
	/// </summary>
	public class AG_SMSC : Str16Param
	{
		public AG_SMSC(string strValue)
			: base(3, strValue)
		{
		}//AG_SMSC

	} //AG_SMSC
} //namespace Memory
