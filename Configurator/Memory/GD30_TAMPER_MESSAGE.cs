/*
 * Str256Param string at index 3, with text that defaults to empty.
 */
namespace Memory
{
	public class GD30_TAMPER_MESSAGE : Str256Param
	{
		public GD30_TAMPER_MESSAGE(string value = "") : base(3, value) { }
	} //GD30_TAMPER_MESSAGE
} //namespace Memory
