namespace Memory
{
	/// <summary>
	/// SMS test voice string, stored in Str8Param slot 2.
	/// </summary>
	public class GD30_VP_SMS_TESTS : Str8Param
	{
		public GD30_VP_SMS_TESTS(string strValue)
			: base(2, strValue)
		{
		}//GD30_VP_SMS_TESTS
	} //GD30_VP_SMS_TESTS
} //namespace Memory
