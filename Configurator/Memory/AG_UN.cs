namespace Memory
{
	/// <summary>
	/// User name, stored in Str32Param slot 1.
	/// </summary>
	public class AG_UN : Str32Param
	{
		public AG_UN(string strValue)
			: base(1, strValue)
		{
		}//AG_UN

	} //AG_UN
} //namespace Memory
