namespace Memory
{
	/// <summary>
	/// Man-down timeout, stored in DWordParam slot 17.
	/// </summary>
	public class AG_MANDOWN_TIMEOUT : DWordParam
	{
		public AG_MANDOWN_TIMEOUT(uint iValue)
			: base(17, iValue)
		{
		}//AG_MANDOWN_TIMEOUT
	} //AG_MANDOWN_TIMEOUT
} //namespace Memory
