namespace Memory
{
	/// <summary>
	/// GPRS key, stored in Str64Param slot 0.
	/// </summary>
	public class AG_GPRS_KEY : Str64Param
	{
		public AG_GPRS_KEY(string strValue)
			: base(0, strValue)
		{
		}//AG_GPRS_KEY

	} //AG_GPRS_KEY
} //namespace Memory
