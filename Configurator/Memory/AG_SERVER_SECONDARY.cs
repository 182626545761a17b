namespace Memory
{
	/// <summary>
	/// Secondary server address, stored in Str32Param slot 4.
	/// </summary>
	public class AG_SERVER_SECONDARY : Str32Param
	{
		public AG_SERVER_SECONDARY(string strValue)
			: base(4, strValue)
		{
		}//AG_SERVER_SECONDARY

	} //AG_SERVER_SECONDARY
} //namespace Memory
