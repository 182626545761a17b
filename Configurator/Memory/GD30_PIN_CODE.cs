namespace Memory
{
	/// <summary>
	/// Code string, stored in Str8Param slot 1.
	/// </summary>
	public class GD30_PIN_CODE : Str8Param
	{
		public GD30_PIN_CODE(string strValue = "")
			: base(1, strValue)
		{
		}//GD30_PIN_CODE
	} //GD30_PIN_CODE
} //namespace Memory
