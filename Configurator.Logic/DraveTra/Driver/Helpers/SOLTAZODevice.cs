/*
 * Holds one device record: type, serial number, phone, schema, connection source and time, plus
 * extended names, codes and decode settings. The internal constructor fills it from one group of
 * name/value reply entries, which is how SOLTAZOCommandHelper builds results for queryDevices and
 * queryDevice. addOrUpdateDevice reads the same properties back into command arguments.
 */
using System;

namespace DraveTra.Driver.Helpers
{
    public class SOLTAZODevice
    {
        private SOLTAZODeviceType _devType;
        private long _sn;
        private String _phone, _schema, _src;
        private DateTime _connectTime;
        private DateTime _extLastMessageTime;
        private String _extSrcAddress;
        private String _CIDName, _SIAName, _XMLName;
        private String _AccessCode;
        private String _DataDecode, _DataObjNum;

        /// <summary>
        /// UNK marks an unfilled record; the helper's device queries drop records whose type stays
        /// UNK.
        /// </summary>
        public SOLTAZODevice()
        {
            _devType = SOLTAZODeviceType.UNK;
            _connectTime = DateTime.MinValue;
        }

        /// <summary>
        /// Parses one reply group. Unrecognized names are ignored, and a repeated name overwrites
        /// the earlier value.
        /// </summary>
        internal SOLTAZODevice(SOLTAZOCommandResult[] resDevice)
        {
            foreach (SOLTAZOCommandResult propres in resDevice)
            {
                // sn is parsed with Int64.Parse, which throws on non-numeric text. The time values
                // have " GMT" appended, so DateTime.Parse reads them as UTC and returns local
                // time. An empty lastMessageTime is skipped, leaving DateTime.MinValue.
                if (propres.Name == "sn")
                    SerialNumber = Int64.Parse(propres.Value); 
                else if (propres.Name == "type")
                    DeviceType = SOLTAZODeviceTypeConverter.ToSOLTAZODeviceType(propres.Value);
                else if (propres.Name == "phone")
                    PhoneNumber = propres.Value;
                else if (propres.Name == "schema")
                    Schema = propres.Value;
                else if (propres.Name == "src")
                    Src = propres.Value;
                else if (propres.Name == "connectTime")
                    ConnectTime = DateTime.Parse(propres.Value + " GMT");
                else if (propres.Name == "srcAddr")
                    FullSrcAddress = propres.Value;
                else if (propres.Name == "lastMessageTime" && propres.Value.Length > 0)
                    FullLastMessageTime = DateTime.Parse(propres.Value + " GMT");
                else if (propres.Name == "XMLName")
                    FullXMLName = propres.Value;
                else if (propres.Name == "SIAName")
                    FullSIAName = propres.Value;
                else if (propres.Name == "CIDName")
                    FullCIDName = propres.Value;
                else if (propres.Name == "ac")
                    FullAccessCode = propres.Value;
                else if (propres.Name == "DataDecode")
                    FullDataDecode = propres.Value;
                else if (propres.Name == "DataObjNum")
                    FullDataObjNum = propres.Value;
            }
        }

        public SOLTAZODeviceType DeviceType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        /// <summary>
        /// Stored as Int64, while the helper's device commands take a uint serial number.
        /// </summary>
        public Int64 SerialNumber
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public String PhoneNumber
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public String Schema
        {
            get { return _schema; }
            set { _schema = value; }
        }

        public String Src
        {
            get { return _src; }
            set { _src = value; }
        }

        public DateTime ConnectTime
        {
            get { return _connectTime; }
            set { _connectTime = value; }
        }

        public DateTime FullLastMessageTime
        {
            get { return _extLastMessageTime; }
            set { _extLastMessageTime = value; }
        }

        public String FullSrcAddress
        {
            get { return _extSrcAddress; }
            set { _extSrcAddress = value; }
        }

        public String FullCIDName
        {
            get { return _CIDName; }
            set { _CIDName = value; }
        }

        public String FullSIAName
        {
            get { return _SIAName; }
            set { _SIAName = value; }
        }

        public String FullXMLName
        {
            get { return _XMLName; }
            set { _XMLName = value; }
        }

        public String FullAccessCode
        {
            get { return _AccessCode; }
            set { _AccessCode = value; }
        }

        public String FullDataDecode
        {
            get { return _DataDecode; }
            set { _DataDecode = value; }
        }

        public String FullDataObjNum
        {
            get { return _DataObjNum; }
            set { _DataObjNum = value; }
        }

        /// <summary>
        /// Src and ConnectTime are appended only when Src is non-null; a null phone or schema
        /// appears as empty text.
        /// </summary>
        public override String ToString()
        {
            return 
                "Type: " + SOLTAZODeviceTypeConverter.ToString(DeviceType) +
                " SN: " + SerialNumber +
                " Phone: " + PhoneNumber +
                " Schema: " + Schema + 
                (Src != null ? " Src: " + Src + " ConnectTime: " + ConnectTime : "");
        }
    }
}
