namespace Memory
{
	/// <summary>
	/// Test voice string, stored in Str8Param slot 1.
	/// </summary>
	public class GD30V2_TEST_VP : Str8Param
	{
		public GD30V2_TEST_VP(string value) : base(1, value) { }
	} //GD30V2_TEST_VP
} //namespace Memory
