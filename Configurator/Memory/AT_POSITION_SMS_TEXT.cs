namespace Memory
{
	/// <summary>
	/// Summary description for AT_POSITION_SMS_TEXT.
	/// </summary>
	public class AT_POSITION_SMS_TEXT : Str128Param
	{
		/// <summary>
		/// Position SMS text, stored in Str128Param slot 0.
		/// </summary>
		public AT_POSITION_SMS_TEXT(string str)
			: base(0, str)
		{
		}//AT_POSITION_SMS_TEXT
	}//public class AT_POSITION_SMS_TEXT : Str128Param
}
