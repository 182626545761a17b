namespace Memory
{
	/// <summary>
	/// Password, stored in Str32Param slot 2.
	/// </summary>
	public class AG_PW : Str32Param
	{
		public AG_PW(string strValue)
			: base(2, strValue)
		{
		}//AG_PW

	} //AG_PW
} //namespace Memory
