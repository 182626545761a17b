/*
 * Str8Param string parameter at index 14, holding the given text.
 */
namespace Memory
{
	public class GD30V2_PORT_NUMBER : Str8Param
	{
		public GD30V2_PORT_NUMBER(string value) : base(14, value) { }
	} //GD30V2_PORT_NUMBER
} //namespace Memory
