namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_SMAX_TYPE.
	/// </summary>
	public class AT_GPS_SMAX_TYPE : DWordParam
	{
		/// <summary>
		/// Uses three slots, 29 to 31, chosen by accuracy. For example, accuracy 2 gives slot 31.
		/// Accuracy must stay within 0 to 2, or it lands on the gamma slots.
		/// </summary>
		public AT_GPS_SMAX_TYPE(uint iValue,int accuracy)
			: base((int)(29 + accuracy), iValue)
		{
		}//AT_GPS_SMAX_TYPE
	}//public class AT_GPS_SMAX_TYPE : DWordParam
}
