/*
 * Wraps the 32-bit option word at index 33 as named boolean flags, each backed by one bit. Getters
 * read the word through Get, and setters rewrite the whole word through Set.
 */
namespace Memory
{
	public class GD30V2_GLOBAL_OPTIONS : DWordParam
	{
		/// <summary>
		/// Single-bit masks, so flags combine by OR; UDP together with GPRS mode gives 0x42.
		/// </summary>
		public static uint MSK_UDP                  =		0x00000002;
		public static uint MSK_SMSLIMIT_EVENTS      =		0x00000004;
		public static uint MSK_SMSLIMIT_TEST        =		0x00000008;
		public static uint MSK_SMSLIMIT_USER		=		0x00000010;
		public static uint MSK_SMSLIMIT_CMD	        =		0x00000020;
		public static uint MSK_GPRS_MODE			=		0x00000040; 
		public static uint MSK_CONNECT_NEXT			=		0x00000080; 
		public static uint MSK_FAST_SMS				=		0x00000100;	
		
		public GD30V2_GLOBAL_OPTIONS(uint value) : base(33, value) {}
		
		/// <summary>
		/// Returns true only when every bit of the mask is set in the stored word.
		/// </summary>
		bool getMask(uint mask) {return (Get() & mask) == mask;}

		

		/// <summary>
		/// Read-modify-write of the stored word that keeps all other bits: with 0x42 stored,
		/// clearing MSK_UDP leaves 0x40, and setting it again restores 0x42.
		/// </summary>
		void setMask(uint mask, bool value) 
		{
			if (value) 
				Set(Get() | mask); 
			else 
				Set(Get() & ~mask);
		}

		public bool UDP 
		{
			get { return getMask(MSK_UDP); }
			set { setMask(MSK_UDP, value); }
		}

		public bool SMSLIMIT_EVENTS 
		{
			get { return getMask(MSK_SMSLIMIT_EVENTS); }
			set { setMask(MSK_SMSLIMIT_EVENTS, value); }
		}

		public bool SMSLIMIT_TEST 
		{
			get { return getMask(MSK_SMSLIMIT_TEST); }
			set { setMask(MSK_SMSLIMIT_TEST, value); }
		}

		public bool SMSLIMIT_USER 
		{
			get { return getMask(MSK_SMSLIMIT_USER); }
			set { setMask(MSK_SMSLIMIT_USER, value); }
		}

		public bool SMSLIMIT_CMD 
		{
			get { return getMask(MSK_SMSLIMIT_CMD); }
			set { setMask(MSK_SMSLIMIT_CMD, value); }
		}

		public bool GPRSMODE 
		{
			get { return getMask(MSK_GPRS_MODE); }
			set { setMask(MSK_GPRS_MODE, value); }
		}

		public bool CONNECT_NEXT 
		{
			get { return getMask(MSK_CONNECT_NEXT); }
			set { setMask(MSK_CONNECT_NEXT, value); }
		}

		public bool FAST_SMS 
		{
			get { return getMask(MSK_FAST_SMS); }
			set { setMask(MSK_FAST_SMS, value); }
		}

		/// <summary>
		/// This flag and the two below use the literal bits 0x200, 0x400 and 0x10000 instead of
		/// named mask fields.
		/// </summary>
		public bool USE_FIFO
		{
			get { return getMask(0x00000200); }
			set { setMask(0x00000200, value); }
		}
		
		public bool DUAL_VOICE
		{
			get { return getMask(0x00000400); }
			set { setMask(0x00000400, value); }
		}
		
		public bool PROG_MODULE_ENABLE
		{
			get { return getMask(0x00010000); }
			set { setMask(0x00010000, value); }
		}

	} 
} //namespace Memory
