/*
 * Str8Param string parameter at index 15, holding the given text.
 */
namespace Memory
{
	public class GD30V2_PORT_NUMBER_SECONDARY0 : Str8Param
	{
		public GD30V2_PORT_NUMBER_SECONDARY0(string value) : base(15, value) { }
	} //GD30V2_PORT_NUMBER_SECONDARY0
} //namespace Memory
