namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_TIMEOUT.
	/// </summary>
	public class AT_GPS_TIMEOUT : DWordParam
	{
		/// <summary>
		/// GPS timeout, stored in DWordParam slot 27.
		/// </summary>
		public AT_GPS_TIMEOUT(uint iValue = 0)
			: base(27, iValue)
		{
		}//AT_GPS_TIMEOUT
	}//public class AT_GPS_TIMEOUT : DWordParam
}
