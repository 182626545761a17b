namespace Memory
{
	/// <summary>
	/// Tilt timeout, stored in DWordParam slot 18.
	/// </summary>
	public class AG_TILT_TIMEOUT : DWordParam
	{
		public AG_TILT_TIMEOUT(uint iValue)
			: base(18, iValue)
		{
		}//AG_TILT_TIMEOUT
	} //AG_TILT_TIMEOUT
} //namespace Memory
