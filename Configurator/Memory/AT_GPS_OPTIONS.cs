namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_OPTIONS.
	/// </summary>
	public class AT_GPS_OPTIONS : DWordParam
	{
		/// <summary>
		/// Bit 0 enables position SMS and bit 1 enables the map-link SMS. The two bits can be set
		/// together.
		/// </summary>
		public const uint POSITION_SMS_ENABLE = 1;
		public const uint GOOGLELINK_SMS_ENABLE = 0x2;

		/// <summary>
		/// Stored in DWordParam slot 28.
		/// </summary>
		public AT_GPS_OPTIONS(uint iValue)
			: base(28, iValue)
		{
		}//AT_GPS_OPTIONS
	}//public class AT_GPS_OPTIONS : DWordParam
}
