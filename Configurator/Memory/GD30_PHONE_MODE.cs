/*
 * Nine byte parameters whose index equals their trailing digit, 0 through 8, each with a value
 * that defaults to 0. Only GD30_PHONE_MODE0 declares the mode bit masks.
 */
namespace Memory
{
	public class GD30_PHONE_MODE0 : ByteParam
	{
		/// <summary>
		/// Voice call and SMS are separate bits, so a value of 3 sets both and a value of 2 sets
		/// only the SMS bit.
		/// </summary>
		public const int PHONE_MODE_MSK_VOICECALL = 0x00000001;
		public const int PHONE_MODE_MSK_SMS = 0x00000002;
		public GD30_PHONE_MODE0(byte value = 0) : base(0, value) { }
	} //GD30_PHONE_MODE0
	public class GD30_PHONE_MODE1 : ByteParam
	{
		public GD30_PHONE_MODE1(byte value = 0) : base(1, value) { }
	} //GD30_PHONE_MODE1
	public class GD30_PHONE_MODE2 : ByteParam
	{
		public GD30_PHONE_MODE2(byte value = 0) : base(2, value) { }
	} //GD30_PHONE_MODE2
	public class GD30_PHONE_MODE3 : ByteParam
	{
		public GD30_PHONE_MODE3(byte value = 0) : base(3, value) { }
	} //GD30_PHONE_MODE3
	public class GD30_PHONE_MODE4 : ByteParam
	{
		public GD30_PHONE_MODE4(byte value = 0) : base(4, value) { }
	} //GD30_PHONE_MODE4
	public class GD30_PHONE_MODE5 : ByteParam
	{
		public GD30_PHONE_MODE5(byte value = 0) : base(5, value) { }
	} //GD30_PHONE_MODE5
	public class GD30_PHONE_MODE6 : ByteParam
	{
		public GD30_PHONE_MODE6(byte value = 0) : base(6, value) { }
	} //GD30_PHONE_MODE6
	public class GD30_PHONE_MODE7 : ByteParam
	{
		public GD30_PHONE_MODE7(byte value = 0) : base(7, value) { }
	} //GD30_PHONE_MODE7
	public class GD30_PHONE_MODE8 : ByteParam
	{
		/// <summary>
		/// Index 8, the last slot of the set.
		/// </summary>
		public GD30_PHONE_MODE8(byte value = 0) : base(8, value) { }
	} //GD30_PHONE_MODE8
} //namespace Memory
