namespace Memory
{
	/// <summary>
	/// Summary description for AT_GPS_ALFA_TYPE.
	/// </summary>
	public class AT_GPS_ALFA_TYPE : WordParam
	{
		/// <summary>
		/// Alfa value, stored in WordParam slot 8.
		/// </summary>
		public AT_GPS_ALFA_TYPE(ushort iValue = 0)
			: base(8, iValue)
		{
		}//AT_GPS_ALFA_TYPE
	}//public class AT_GPS_ALFA_TYPE : WordParam
}
