/*
 * Str8Param value at index 3 + n, so n = 2 uses index 5.
 */
namespace Memory
{
	public class GD30V2_USER_NAME : Str8Param
	{
		public GD30V2_USER_NAME(int n, string value) : base(3 + n, value) { }
	} //GD30V2_USER_NAME
} //namespace Memory
