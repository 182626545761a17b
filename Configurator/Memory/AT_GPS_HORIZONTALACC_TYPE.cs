namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_HORIZONTALACC_TYPE.
	/// </summary>
	public class AT_GPS_HORIZONTALACC_TYPE : DWordParam
	{
		/// <summary>
		/// Single horizontal accuracy value in DWordParam slot 38, the slot just after the three
		/// distance-model slots.
		/// </summary>
		public AT_GPS_HORIZONTALACC_TYPE(uint iValue = 0)
			: base(38, iValue)
		{
		}//AT_GPS_HORIZONTALACC_TYPE
	}//public class AT_GPS_HORIZONTALACC_TYPE : DWordParam
}
