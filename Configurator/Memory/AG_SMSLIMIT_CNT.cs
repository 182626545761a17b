namespace Memory
{
	/// <summary>
	/// SMS limit count, stored in DWordParam slot 5.
	/// </summary>
	public class AG_SMSLIMIT_CNT : DWordParam
	{
		public AG_SMSLIMIT_CNT(uint iValue)
			: base(5, iValue)
		{
		}//AG_SMSLIMIT_CNT

	} //AG_SMSLIMIT_CNT
} //namespace Memory
