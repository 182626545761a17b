/*
 * User code parameters sit at index 21 + n, so n = 2 gives index 23; the activeness word is fixed
 * at index 32.
 */
namespace Memory
{
	public class GD30V2_USER_CODE : DWordParam
	{
		public GD30V2_USER_CODE(int n, uint value) : base(21 + n, value) { }
	} //GD30V2_USER_CODE

	public class GD30V2_USER_ACTIVENESS : DWordParam
	{
		public GD30V2_USER_ACTIVENESS(uint value) : base(32, value) { }
	} //GD30V2_USER_ACTIVENESS
} //namespace Memory
