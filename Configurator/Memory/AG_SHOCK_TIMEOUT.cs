namespace Memory
{
	/// <summary>
	/// Shock timeout, stored in DWordParam slot 16.
	/// </summary>
	public class AG_SHOCK_TIMEOUT : DWordParam
	{
		public AG_SHOCK_TIMEOUT(uint iValue)
			: base(16, iValue)
		{
		}//AG_SHOCK_TIMEOUT
	} //AG_SHOCK_TIMEOUT
} //namespace Memory
