namespace Memory
{
	/// <summary>
	/// Answer voice string, stored in Str8Param slot 4.
	/// </summary>
	public class GD30_VP_ANSWERS : Str8Param
	{
		public GD30_VP_ANSWERS(string strValue)
			: base(4, strValue)
		{
		}//GD30_VP_ANSWERS
	} //GD30_VP_ANSWERS
} //namespace Memory
