namespace Memory
{
	/// <summary>
	/// Event voice string, stored in Str8Param slot 2.
	/// </summary>
	public class GD30V2_EVENT_VP : Str8Param
	{
		public GD30V2_EVENT_VP(string value) : base(2, value) { }
	} //GD30V2_EVENT_VP
} //namespace Memory
