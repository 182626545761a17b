/*
 * Nine Str16Param phone number parameters indexed by their trailing digit, 0 through 8, each with
 * text that defaults to empty. Index 9 comes next and is used by GD30_TEST_PHONE_NUMBER.
 */
namespace Memory
{
	public class GD30_PHONE_NUMBER0 : Str16Param
	{
		public GD30_PHONE_NUMBER0(string value = "") : base(0, value) { }
	} //GD30_PHONE_NUMBER0
	public class GD30_PHONE_NUMBER1 : Str16Param
	{
		public GD30_PHONE_NUMBER1(string value = "") : base(1, value) { }
	} //GD30_PHONE_NUMBER1
	public class GD30_PHONE_NUMBER2 : Str16Param
	{
		public GD30_PHONE_NUMBER2(string value = "") : base(2, value) { }
	} //GD30_PHONE_NUMBER2
	public class GD30_PHONE_NUMBER3 : Str16Param
	{
		public GD30_PHONE_NUMBER3(string value = "") : base(3, value) { }
	} //GD30_PHONE_NUMBER3
	/// <summary>
	/// Index 4, matching its digit.
	/// </summary>
	public class GD30_PHONE_NUMBER4 : Str16Param
	{
		public GD30_PHONE_NUMBER4(string value = "") : base(4, value) { }
	} //GD30_PHONE_NUMBER4
	public class GD30_PHONE_NUMBER5 : Str16Param
	{
		public GD30_PHONE_NUMBER5(string value = "") : base(5, value) { }
	} //GD30_PHONE_NUMBER5
	public class GD30_PHONE_NUMBER6 : Str16Param
	{
		public GD30_PHONE_NUMBER6(string value = "") : base(6, value) { }
	} //GD30_PHONE_NUMBER6
	public class GD30_PHONE_NUMBER7 : Str16Param
	{
		public GD30_PHONE_NUMBER7(string value = "") : base(7, value) { }
	} //GD30_PHONE_NUMBER7
	/// <summary>
	/// Last numbered slot, at index 8.
	/// </summary>
	public class GD30_PHONE_NUMBER8 : Str16Param
	{
		public GD30_PHONE_NUMBER8(string value = "") : base(8, value) { }
	} //GD30_PHONE_NUMBER8
} //namespace Memory
