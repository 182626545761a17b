/*
 * Double-word parameter at index 2, with a value that defaults to 0.
 */
namespace Memory
{
	public class GD30_PHONE_CONNECTION_ATTEMPTS : DWordParam
	{
		public GD30_PHONE_CONNECTION_ATTEMPTS(uint value = 0) : base(2, value) { }
	} //GD30_PHONE_CONNECTION_ATTEMPTS
} //namespace Memory
