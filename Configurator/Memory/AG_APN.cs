namespace Memory
{
	/// <summary>
	/// Access point name, stored in Str32Param slot 0.
	/// </summary>
	public class AG_APN : Str32Param
	{
		public AG_APN(string strValue)
			: base(0, strValue)
		{
		}//AG_APN

	} //AG_APN
} //namespace Memory
