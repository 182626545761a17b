namespace Memory
{
	/// <summary>
	/// SMS number, stored in Str16Param slot 2.
	/// </summary>
	public class AG_SMS : Str16Param
	{
		public AG_SMS(string strValue)
			: base(2, strValue)
		{
		}//AG_SMS

	} //AG_SMS
} //namespace Memory
