/*
 * Eight Str16Param dial number parameters whose index is their trailing digit plus 4, running from
 * AG_DIAL_NUMBER0 at index 4 to AG_DIAL_NUMBER7 at index 11 with no gaps.
 */
namespace Memory
{
	public class AG_DIAL_NUMBER0 : Str16Param
	{
		public AG_DIAL_NUMBER0(string strValue)
			: base(4, strValue)
		{
		}//AG_DIAL_NUMBER0

	} //AG_DIAL_NUMBER0
	public class AG_DIAL_NUMBER1 : Str16Param
	{
		public AG_DIAL_NUMBER1(string strValue)
			: base(5, strValue)
		{
		}//AG_DIAL_NUMBER1

	} //AG_DIAL_NUMBER1
	/// <summary>
	/// Index 6 follows the digit-plus-4 rule: 2 + 4.
	/// </summary>
	public class AG_DIAL_NUMBER2 : Str16Param
	{
		public AG_DIAL_NUMBER2(string strValue)
			: base(6, strValue)
		{
		}//AG_DIAL_NUMBER2

	} //AG_DIAL_NUMBER2
	public class AG_DIAL_NUMBER3 : Str16Param
	{
		public AG_DIAL_NUMBER3(string strValue)
			: base(7, strValue)
		{
		}//AG_DIAL_NUMBER3

	} //AG_DIAL_NUMBER3
	/// <summary>
	/// Index 8 is 4 + 4, so the slots stay contiguous.
	/// </summary>
	public class AG_DIAL_NUMBER4 : Str16Param
	{
		public AG_DIAL_NUMBER4(string strValue)
			: base(8, strValue)
		{
		}//AG_DIAL_NUMBER4

	} //AG_DIAL_NUMBER4
	public class AG_DIAL_NUMBER5 : Str16Param
	{
		public AG_DIAL_NUMBER5(string strValue)
			: base(9, strValue)
		{
		}//AG_DIAL_NUMBER5

	} //AG_DIAL_NUMBER5
	public class AG_DIAL_NUMBER6 : Str16Param
	{
		public AG_DIAL_NUMBER6(string strValue)
			: base(10, strValue)
		{
		}//AG_DIAL_NUMBER6

	} //AG_DIAL_NUMBER6

	/// <summary>
	/// Last slot of the set; index 11 is 7 + 4, so the eight numbers cover indexes 4 to 11.
	/// </summary>
	public class AG_DIAL_NUMBER7 : Str16Param
	{
		public AG_DIAL_NUMBER7(string strValue)
			: base(11, strValue)
		{
		}//AG_DIAL_NUMBER7

	} //AG_DIAL_NUMBER7
} //namespace Memory
