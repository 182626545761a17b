namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_HEADING.
	/// </summary>
	public class AT_GPS_HEADING : DWordParam
	{
		/// <summary>
		/// GPS heading value, stored in DWordParam slot 24.
		/// </summary>
		public AT_GPS_HEADING(uint iValue = 0)
			: base(24, iValue)
		{
		}//AT_GPS_HEADING
	}//public class AT_GPS_HEADING : DWordParam
}
