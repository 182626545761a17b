namespace Memory
{
	/// <summary>
	/// Primary server address, stored in Str32Param slot 3.
	/// </summary>
	public class AG_SERVER : Str32Param
	{
		public AG_SERVER(string strValue)
			: base(3, strValue)
		{
		}//AG_SERVER

	} //AG_SERVER
} //namespace Memory
