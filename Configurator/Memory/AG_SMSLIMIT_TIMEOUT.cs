namespace Memory
{
	/// <summary>
	/// SMS limit timeout, stored in DWordParam slot 6.
	/// </summary>
	public class AG_SMSLIMIT_TIMEOUT : DWordParam
	{
		public AG_SMSLIMIT_TIMEOUT(uint iValue)
			: base(6, iValue)
		{
		}//AG_SMSLIMIT_TIMEOUT

	} //AG_SMSLIMIT_TIMEOUT
} //namespace Memory
