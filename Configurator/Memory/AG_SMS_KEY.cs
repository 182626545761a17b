/*
 * Str64Param string parameter at index 1, holding the given text.
 */
namespace Memory
{

	public class AG_SMS_KEY : Str64Param
	{
		public AG_SMS_KEY(string strValue)
			: base(1, strValue)
		{

		}//AG_SMS_KEY

	}

}
