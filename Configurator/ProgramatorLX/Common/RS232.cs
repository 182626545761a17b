using System.Xml.Serialization;

namespace ProgramatorLX.Common
{
    /// <summary>
    /// All parameters from RS232 connection
    /// </summary>
    [System.Serializable]
    public struct RS232
    {
        /// <summary>
        /// Connection name
        /// </summary>
        [XmlElement("ConnectionName")]
        public string ConnectionName;

        /// <summary>
        /// COM Port name
        /// </summary>
        [XmlElement("COMPort")]
        public string PortName;

        /// <summary>
        /// COM Port Baud Rate
        /// </summary>
        [XmlElement("BaudRate")]
        public string BaudRate;

        /// <summary>
        /// COM Port parity
        /// </summary>
        [XmlElement("Parity")]
        public System.IO.Ports.Parity Parity;

        /// <summary>
        /// COM Port stop bits
        /// </summary>
        [XmlElement("StopBits")]
        public System.IO.Ports.StopBits StopBits;

        /// <summary>
        /// RTS Enable
        /// </summary>
        [XmlElement("RtsEnable")]
        public bool RtsEnable;

        /// <summary>
        /// COM Port data bits
        /// </summary>
        [XmlElement("DataBits")]
        public int DataBits;

        /// <summary>
        /// PIN code
        /// </summary>
        [XmlElement("PIN")]
        public string PIN;

        /// <summary>
        /// Is Modem enabled
        /// </summary>
        [XmlElement("isModem")]
        public bool isModem;

        /// <summary>
        /// Phone number
        /// </summary>
        [XmlElement("PhoneNumber")]
        public string PhoneNumber;

        /// <summary>
        /// Both constructors set this to false.
        /// </summary>
        [XmlElement("MINIPROG")]
        public bool MINIPROG;

        /// <summary>
        /// Equality rests only on ConnectionName, so two entries with the same name but different
        /// ports or settings count as equal. The comparison is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null or is from a different type, return false.
            if (obj == null || this.GetType() != obj.GetType())
                return false;

            RS232 cObj = (RS232)obj;

            // The static string.Equals accepts null on either side, and two null names are equal.
            return string.Equals(cObj.ConnectionName, ConnectionName);
        }


        public override int GetHashCode()
        {
            // A null name hashes to 0. This keeps GetHashCode consistent with Equals, which treats
            // two null names as equal.
            if (ConnectionName != null)
                return ConnectionName.GetHashCode();

            return 0;
        }

        /// <summary>
        /// Constructor for normal RS232 connection
        /// </summary>
        public RS232(string strConnectionName, string strPortName, string iBaudRate, int iDataBits, System.IO.Ports.Parity newParity, System.IO.Ports.StopBits stopBits, bool bRtsEnable)
        {
            // A struct constructor must assign every field before it returns, so fields with no
            // matching parameter are set explicitly.
            ConnectionName = strConnectionName;
            PortName = strPortName;
            BaudRate = iBaudRate;
            Parity = newParity;
            StopBits = stopBits;
            RtsEnable = bRtsEnable;
            isModem = false;
            DataBits = iDataBits;
            PIN = "";
            PhoneNumber = "";
            MINIPROG = false;
        }

        /// <summary>
        /// Constructor for GSM RS232 connection
        /// </summary>
        public RS232(string strConnectionName, string strPortName, string iBaudRate, int iDataBits, System.IO.Ports.Parity newParity, System.IO.Ports.StopBits stopBits, bool bRtsEnable, string strPIN)
        {
            ConnectionName = strConnectionName;
            PortName = strPortName;
            BaudRate = iBaudRate;
            Parity = newParity;
            StopBits = stopBits;
            RtsEnable = bRtsEnable;
            PIN = strPIN;
            // Only this overload marks the connection as a modem. PhoneNumber still starts empty.
            isModem = true;
            DataBits = iDataBits;
            PhoneNumber = "";
            MINIPROG = false;
        }
    }
}
