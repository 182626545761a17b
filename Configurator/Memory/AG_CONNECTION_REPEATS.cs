namespace Memory
{
	/// <summary>
	/// Connection repeat count, stored in DWordParam slot 14.
	/// </summary>
	public class AG_CONNECTION_REPEATS : DWordParam
	{
		public AG_CONNECTION_REPEATS(uint iValue)
			: base(14, iValue)
		{
		}//AG_CONNECTION_REPEATS
	} //AG_CONNECTION_REPEATS
} //namespace Memory
