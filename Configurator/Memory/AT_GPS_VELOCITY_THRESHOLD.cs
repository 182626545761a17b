namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_VELOCITY_THRESHOLD.
	/// </summary>
	public class AT_GPS_VELOCITY_THRESHOLD : DWordParam
	{
		/// <summary>
		/// GPS velocity threshold, stored in DWordParam slot 25 of the same table.
		/// </summary>
		public AT_GPS_VELOCITY_THRESHOLD(uint iValue = 0)
			: base(25, iValue)
		{
		}//AT_GPS_VELOCITY_THRESHOLD
	}//public class AT_GPS_VELOCITY_THRESHOLD : DWordParam
}
