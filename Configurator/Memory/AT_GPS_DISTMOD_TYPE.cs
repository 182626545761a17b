namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_DISTMOD_TYPE.
	/// </summary>
	public class AT_GPS_DISTMOD_TYPE : DWordParam
	{
		/// <summary>
		/// Uses slots 35 to 37, chosen by accuracy. For example, accuracy 0 gives slot 35. An
		/// accuracy above 2 would land on slot 38, the horizontal accuracy slot.
		/// </summary>
		public AT_GPS_DISTMOD_TYPE(uint iValue, int accuracy)
			: base((int)(35 + accuracy), iValue)
		{
		}//AT_GPS_DISTMOD_TYPE
	}//public class AT_GPS_DISTMOD_TYPE : DWordParam
}
