namespace Memory
{
	/// <summary>
	/// Service code, stored in Str8Param slot 0.
	/// </summary>
	public class GD30_SERVICE_CODE : Str8Param
	{
		public GD30_SERVICE_CODE(string strValue = "")
			: base(0, strValue)
		{
		}//GD30_SERVICE_CODE
	} //GD30_SERVICE_CODE
} //namespace Memory
