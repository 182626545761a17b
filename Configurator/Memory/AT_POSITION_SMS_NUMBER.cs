namespace Memory
{
	/// <summary>
	/// Summary description for AT_POSITION_SMS_NUMBER.
	/// </summary>
	public class AT_POSITION_SMS_NUMBER : Str16Param
	{
		/// <summary>
		/// Position SMS number, stored in Str16Param slot 14, following AG_AUTH.
		/// </summary>
		public AT_POSITION_SMS_NUMBER(string strValue)
			: base(14, strValue)
		{
		}//AT_POSITION_SMS_NUMBER
	}//public class AT_POSITION_SMS_NUMBER : Str16Param
}
