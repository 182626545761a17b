namespace Memory
{
	/// <summary>
	/// First DNS entry, stored in Str16Param slot 0.
	/// </summary>
	public class AG_DNS0 : Str16Param
	{
		public AG_DNS0(string strValue)
			: base(0, strValue)
		{
		}//AG_DNS0

	} //AG_DNS0
} //namespace Memory
