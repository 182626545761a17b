namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_LENGTH.
	/// </summary>
	public class AT_GPS_LENGTH : DWordParam
	{
		/// <summary>
		/// GPS length value, stored in DWordParam slot 26.
		/// </summary>
		public AT_GPS_LENGTH(uint iValue = 0)
			: base(26, iValue)
		{
		}//AT_GPS_LENGTH
	}//public class AT_GPS_LENGTH : DWordParam
}
