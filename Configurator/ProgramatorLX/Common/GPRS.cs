using System.Xml.Serialization;


namespace ProgramatorLX.Common
{
    /// <summary>
    /// All parameters from GSM/GPRS connection
    /// </summary>
    [System.Serializable]
    public struct GPRS
    {
        /// <summary>
        /// Connection name
        /// </summary>
        [XmlElement("ConnectionName")]
        public string ConnectionName;

        /// <summary>
        /// IP number
        /// </summary>
        [XmlElement("IP")]
        public string IP;

        /// <summary>
        /// Port number
        /// </summary>
        [XmlElement("Port")]
        public string Port;

        /// <summary>
        /// Analyzer name
        /// </summary>
        [XmlElement("AnalyzerName")]
        public string AnalyzerName;

        /// <summary>
        /// Device type
        /// </summary>
        [XmlElement("DeviceType")]
        public string DeviceType;

        /// <summary>
        /// Serial number (Modem Board ID for GD30v2)
        /// </summary>
        [XmlElement("SerialNumber")]
        public string SerialNumber;

        /// <summary>
        /// GPRS key
        /// </summary>
        [XmlElement("GPRSKey")]
        public string KeyGPRS;

        /// <summary>
        /// SMS Key
        /// </summary>
        [XmlElement("SMSKey")]
        public string KeySMS;

        /// <summary>
        /// New access code
        /// </summary>
        [XmlElement("NewAccessCode")]
        public string NewAccessCode;

        /// <summary>
        /// Constructor
        /// </summary>
        public GPRS(string strConnectionName, string strAnalyzerName, string strIP, string strPort)
        {
            // Every field must be assigned in a struct constructor. Fields with no matching
            // parameter start as empty strings, not null.
            ConnectionName = strConnectionName;
            IP = strIP;
            Port = strPort;
            AnalyzerName = strAnalyzerName;

            DeviceType = "";
            SerialNumber = "";

            // The chained assignment sets all three keys to the same empty string.
            NewAccessCode = KeySMS = KeyGPRS = "";
        }
    }
}
