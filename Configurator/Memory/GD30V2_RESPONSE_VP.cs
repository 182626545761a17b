/*
 * Str8Param string parameter at index 3, holding the given text.
 */
namespace Memory
{
	public class GD30V2_RESPONSE_VP : Str8Param
	{
		public GD30V2_RESPONSE_VP(string value) : base(3, value) { }
	} //GD30V2_RESPONSE_VP
} //namespace Memory
