namespace Memory
{
	/// <summary>
	/// Shock acceleration, stored in WordParam slot 0.
	/// </summary>
	public class AG_SHOCK_ACCELERATION : WordParam
	{
		public AG_SHOCK_ACCELERATION(ushort iValue)
			: base(0, iValue)
		{
		}//AG_SHOCK_ACCELERATION

	} //AG_SHOCK_ACCELERATION
} //namespace Memory
