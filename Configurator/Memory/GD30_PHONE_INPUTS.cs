/*
 * Nine double-word parameters, one per slot digit, each at index 7 plus that digit, so
 * GD30_PHONE_INPUTS0 is at 7 and GD30_PHONE_INPUTS8 at 15. Every value defaults to 0.
 */
namespace Memory
{
	public class GD30_PHONE_INPUTS0 : DWordParam
	{
		public GD30_PHONE_INPUTS0(uint value = 0) : base(7, value) { }
	} //GD30_PHONE_INPUTS0
	public class GD30_PHONE_INPUTS1 : DWordParam
	{
		public GD30_PHONE_INPUTS1(uint value = 0) : base(8, value) { }
	} //GD30_PHONE_INPUTS1
	public class GD30_PHONE_INPUTS2 : DWordParam
	{
		public GD30_PHONE_INPUTS2(uint value = 0) : base(9, value) { }
	} //GD30_PHONE_INPUTS2
	public class GD30_PHONE_INPUTS3 : DWordParam
	{
		public GD30_PHONE_INPUTS3(uint value = 0) : base(10, value) { }
	} //GD30_PHONE_INPUTS3
	/// <summary>
	/// Slot 4 maps to index 11, which is 4 + 7.
	/// </summary>
	public class GD30_PHONE_INPUTS4 : DWordParam
	{
		public GD30_PHONE_INPUTS4(uint value = 0) : base(11, value) { }
	} //GD30_PHONE_INPUTS4
	public class GD30_PHONE_INPUTS5 : DWordParam
	{
		public GD30_PHONE_INPUTS5(uint value = 0) : base(12, value) { }
	} //GD30_PHONE_INPUTS5
	public class GD30_PHONE_INPUTS6 : DWordParam
	{
		public GD30_PHONE_INPUTS6(uint value = 0) : base(13, value) { }
	} //GD30_PHONE_INPUTS6
	public class GD30_PHONE_INPUTS7 : DWordParam
	{
		public GD30_PHONE_INPUTS7(uint value = 0) : base(14, value) { }
	} //GD30_PHONE_INPUTS7
	/// <summary>
	/// Last slot, at index 15, which is 8 + 7.
	/// </summary>
	public class GD30_PHONE_INPUTS8 : DWordParam
	{
		public GD30_PHONE_INPUTS8(uint value = 0) : base(15, value) { }
	} //GD30_PHONE_INPUTS8
} //namespace Memory
