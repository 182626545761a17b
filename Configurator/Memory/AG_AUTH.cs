/*
 * Str16Param string parameter at index 13, holding the given text value.
 */
namespace Memory
{

	public class AG_AUTH : Str16Param
	{
		public AG_AUTH(string strValue)
			: base(13, strValue)
		{

		}//AG_AUTH

	}

}
