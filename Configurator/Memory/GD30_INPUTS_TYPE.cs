/*
 * Both input types share one word at index 16. The NO values are bits 2 and 8, so setting both to
 * NO gives 10, and NC adds nothing.
 */
namespace Memory
{
	public class GD30_INPUTS_TYPE : DWordParam
	{
		public const uint INPUT0_TYPE_NC = 0;
		public const uint INPUT0_TYPE_NO = 2;
		public const uint INPUT1_TYPE_NC = 0;
		public const uint INPUT1_TYPE_NO = 8;
		public GD30_INPUTS_TYPE(uint value = 0) : base(16, value) { }
	} //GD30_INPUTS_TYPE
} //namespace Memory
