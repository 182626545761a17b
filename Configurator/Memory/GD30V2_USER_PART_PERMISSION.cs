/*
 * Byte at index n + 9 whose PART1 and PART2 masks are separate bits, so setting both gives 3.
 */
namespace Memory
{
	public class GD30V2_USER_PART_PERMISSION : ByteParam
	{
		public const int PART1_MASK = 0x01;
		public const int PART2_MASK = 0x02;
		public GD30V2_USER_PART_PERMISSION(int n, byte value) : base(n + 9, value) { }
	} //GD30V2_USER_PART_PERMISSION
} //namespace Memory
