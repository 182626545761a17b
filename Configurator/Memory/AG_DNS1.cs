namespace Memory
{
	/// <summary>
	/// Second DNS entry, stored in Str16Param slot 1.
	/// </summary>
	public class AG_DNS1 : Str16Param
	{
		public AG_DNS1(string strValue)
			: base(1, strValue)
		{
		}//AG_DNS1

	} //AG_DNS1
} //namespace Memory
