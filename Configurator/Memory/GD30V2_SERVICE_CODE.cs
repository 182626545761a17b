/*
 * Str8Param string parameter at index 0, holding the given text.
 */
namespace Memory
{
	public class GD30V2_SERVICE_CODE : Str8Param
	{
		public GD30V2_SERVICE_CODE(string value) : base(0, value) {	}
	} //GD30V2_SERVICE_CODE
} //namespace Memory
