/*
 * String list parameter at index 3, built either from a count of strings or from an existing
 * collection of strings.
 */
namespace Memory
{
	public class AG_SMSFORWARD_NUMBERS : StrList
	{
		public AG_SMSFORWARD_NUMBERS(ushort usNrOfStrings)
			: base(usNrOfStrings, 3)
		{
		}//AG_SMSFORWARD_NUMBERS

		public AG_SMSFORWARD_NUMBERS(System.Collections.ICollection aryStrings)
			: base(aryStrings, 3)
		{
		}//AG_SMSFORWARD_NUMBERS
	}//AG_SMSFORWARD_NUMBERS
} //namespace Memory
