/*
 * Str16Param string parameter at index 12, holding the given text.
 */
namespace Memory
{

	public class AG_ENERGENCY : Str16Param
	{
		public AG_ENERGENCY(string strValue)
			: base(12, strValue)
		{

		}//AG_ENERGENCY

	}

}
