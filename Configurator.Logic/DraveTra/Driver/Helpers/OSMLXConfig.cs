using System;
using System.Collections.Generic;
using System.Text;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Helpers
{

    /// <summary>
    /// A class to help set LX device behavior config. Use it together with 
    /// the SOLTAZOCommandHelper class.
    /// </summary>
    public class OSMLXConfig
    {
        /// <summary>
        /// The numerical serial number of the device that the configuration shall be sent to.
        /// </summary>
        public uint SerialNumber;
        /// <summary>
        /// Null strings and a zero Port or TPeriodMinutes count as unset and are left out of
        /// getParamArray.
        /// </summary>
        public string Server;
        public string Apn;
        public string Un;
        public string Pw;
        public string Sms;
        public string Dns1;
        public string Dns2;
        public ushort Port;
        /// <summary>
        /// In minutes and sent as tperiod, whereas the AG config uses tperiodSeconds.
        /// </summary>
        public uint TPeriodMinutes;

        /// <summary>
        /// Constructor. Serial number of device is mandatory when used in a command.
        /// </summary>
        /// <param name="SerialNumber">numerical serial number of the wanted device</param>
        public OSMLXConfig(uint SerialNumber)
        {
            this.SerialNumber = SerialNumber;
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        internal OSMLXConfig(SOLTAZOCommandResults results, uint SerialNumber)
        {
            // Builds the config from a device reply. Unknown names are ignored, and a value that
            // fails to parse leaves its field at the default.
            this.SerialNumber = SerialNumber;
            foreach (SOLTAZOCommandResult result in results.Result)
            {
                try
                {
                    switch (result.Name)
                    {
                        case "server":
                            this.Server = result.Value;
                            break;
                        case "port":
                            this.Port = UInt16.Parse(result.Value);
                            break;
                        case "apn":
                            this.Apn = result.Value;
                            break;
                        case "un":
                            this.Un = result.Value;
                            break;
                        case "pw":
                            this.Pw = result.Value;
                            break;
                        // The reply's tperiod value is stored as minutes just as it is; no
                        // conversion is applied.
                        case "tperiod":
                            this.TPeriodMinutes = UInt32.Parse(result.Value);
                            break;
                        case "sms":
                            this.Sms = result.Value;
                            break;
                        case "dns1":
                            this.Dns1 = result.Value;
                            break;
                        case "dns2":
                            this.Dns2 = result.Value;
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Creates a "toString" of the command translated to an actual text string.
        /// </summary>
        /// <returns>string containing the command</returns>
        override public string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            sb.Append("server=" + this.Server);
            sb.Append(" port=" + this.Port);
            sb.Append(" apn=" + this.Apn);
            sb.Append(" un=" + this.Un);
            sb.Append(" pw=" + this.Pw);
            sb.Append(" sms=" + this.Sms);
            sb.Append(" tperiod[m]=" + this.TPeriodMinutes);
            sb.Append(" dns1=" + this.Dns1);
            sb.Append(" dns2=" + this.Dns2);
            return sb.ToString();
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        /// <param name="restartConnection"></param>
        /// <returns></returns>
        internal SOLTAZOCommandArgument[] getParamArray(bool restartConnection)
        {
            List<SOLTAZOCommandArgument> list = new List<SOLTAZOCommandArgument>();
            list.Add(new SOLTAZOCommandArgument("sn", this.SerialNumber.ToString()));
            // sn and type are always sent; the type string comes from SOLTAZODeviceTypeConverter for
            // LX.
            list.Add(new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(SOLTAZODeviceType.LX)));
            if (this.Server != null)
                list.Add(new SOLTAZOCommandArgument("server", this.Server));
            if (this.Apn != null)
                list.Add(new SOLTAZOCommandArgument("apn", this.Apn));
            if (this.Un != null)
                list.Add(new SOLTAZOCommandArgument("un", this.Un));
            if (this.Pw != null)
                list.Add(new SOLTAZOCommandArgument("pw", this.Pw));
            if (this.Sms != null)
                list.Add(new SOLTAZOCommandArgument("sms", this.Sms));
            if (this.Dns1 != null)
                list.Add(new SOLTAZOCommandArgument("dns1", this.Dns1));
            if (this.Dns2 != null)
                list.Add(new SOLTAZOCommandArgument("dns2", this.Dns2));
            if (this.TPeriodMinutes != 0)
                list.Add(new SOLTAZOCommandArgument("tperiod", this.TPeriodMinutes.ToString()));
            if(this.Port != 0)
                list.Add(new SOLTAZOCommandArgument("port", this.Port.ToString()));

            // kill=true is appended last, and only when a restart is requested.
            if (restartConnection)
                list.Add(new SOLTAZOCommandArgument("kill", "true"));
            return list.ToArray();
        }
    }
}
