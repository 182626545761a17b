namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_GAMMA_TYPE.
	/// </summary>
	public class AT_GPS_GAMMA_TYPE : DWordParam
	{
		/// <summary>
		/// Uses slots 32 to 34, chosen by accuracy. For example, accuracy 1 gives slot 33. Accuracy
		/// must stay within 0 to 2.
		/// </summary>
		public AT_GPS_GAMMA_TYPE(uint iValue,int accuracy)
			: base((int)(32 + accuracy), iValue)
		{
		}//AT_GPS_GAMMA_TYPE
	}//public class AT_GPS_GAMMA_TYPE : DWordParam
}
