namespace Memory
{
	/// <summary>
	/// User voice string, stored in Str8Param slot 3.
	/// </summary>
	public class GD30_VP_USER : Str8Param
	{
		public GD30_VP_USER(string strValue)
			: base(3, strValue)
		{
		}//GD30_VP_USER
	} //GD30_VP_USER
} //namespace Memory
