/*
 * Holds the AG device settings a caller wants to send or that were read back from a device. The
 * public constructor sets only the serial number; the internal one fills fields from name/value
 * results, dropping any value that fails to parse. getParamArray turns the set fields into command
 * arguments, leaving out null strings and zero numbers, and ToString renders them as
 * space-separated name=value pairs for display. Dial entries are held as two parallel zero-based
 * arrays that map to the one-based dialNo and dialCount names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Helpers
{
    /// <summary>
    /// A class to help set AG device behavior config. Use it together with 
    /// the SOLTAZOCommandHelper class.
    /// </summary>
    public class OSMAGConfig
    {
        /// <summary>
        /// The numerical serial number of the device that the configuration shall be sent to.
        /// </summary>
        public uint SerialNumber;
        public string Server;
        public string Apn;
        public string Un;
        public string Pw;
        public string Auth;
        public string Sms;
        public string Emergency;
        public string Key;
        public ushort Port;
        /// <summary>
        /// Zero means unset: getParamArray leaves tperiodSeconds out when it is 0, and likewise
        /// port when Port is 0.
        /// </summary>
        public uint TPeriodSeconds;
        /// <summary>
        /// Parallel to dialCounts; a null entry means that slot has no dial number and is skipped
        /// when sending and printing.
        /// </summary>
        public string[] dialNumbers;
        public ushort[] dialCounts;

        /// <summary>
        /// Constructor. Serial number of device is mandatory when used in a command.
        /// </summary>
        /// <param name="SerialNumber">numerical serial number of the wanted device</param>
        public OSMAGConfig(uint SerialNumber)
        {
            this.SerialNumber = SerialNumber;
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        internal OSMAGConfig(SOLTAZOCommandResults results, uint SerialNumber)
        {
            this.SerialNumber = SerialNumber;
            // Scratch arrays with eight slots for dialNo1 to dialNo8; distinctDials tracks the
            // highest slot number seen, so the public arrays can be trimmed to that length.
            string[] dialNumbers = new string[8];
            ushort[] dialCounts = new ushort[8];
            int distinctDials = 0;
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
                            // Port and TPeriodSeconds parse as unsigned numbers; a negative, too
                            // large or non-numeric value throws and the field keeps its previous
                            // value.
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
                        case "tperiodSeconds":
                            this.TPeriodSeconds = UInt32.Parse(result.Value);
                            break;
                        case "auth":
                            this.Auth = result.Value;
                            break;
                        case "sms":
                            this.Sms = result.Value;
                            break;
                        case "emergency":
                            this.Emergency = result.Value;
                            break;
                        default:
                            // Names that match no fixed key fall here; the digits after the prefix
                            // pick the slot, e.g. "dialNo3" parses 3 and fills index 2. Slots
                            // outside 1..8 are ignored, and a non-numeric suffix throws and is
                            // swallowed by the catch below.
                            if (result.Name.StartsWith("dialNo"))
                            {
                                int dialNo = Int32.Parse(result.Name.Substring(6));
                                if (dialNo > 0 && dialNo < 9)
                                {
                                    dialNumbers[dialNo - 1] = result.Value;
                                    if (distinctDials < dialNo)
                                        distinctDials = dialNo;
                                }
                            } else if (result.Name.StartsWith("dialCount")) {
                                int dialNo = Int32.Parse(result.Name.Substring(9));
                                if (dialNo > 0 && dialNo < 9)
                                {
                                    // An empty count is stored as 0 rather than being parsed.
                                    if (result.Value.Equals(""))
                                        dialCounts[dialNo - 1] = 0;
                                    else
                                        dialCounts[dialNo - 1] = UInt16.Parse(result.Value);
                                    if (distinctDials < dialNo)
                                        distinctDials = dialNo;
                                }
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                }
                // Runs after every result, copying the scratch slots into new public arrays of
                // length distinctDials, so after the loop they hold every dial entry seen; e.g.
                // entries only for slot 2 give arrays of length 2 with a null number at index 0.
                // With no dial entries the arrays stay null.
                if(distinctDials > 0)
                {
                    this.dialNumbers = new string[distinctDials];
                    this.dialCounts = new ushort[distinctDials];
                    for (int x = 0; x < distinctDials; x++)
                    {
                        this.dialNumbers[x] = dialNumbers[x];
                        this.dialCounts[x] = dialCounts[x];
                    }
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
            sb.Append(" auth=" + this.Auth);
            sb.Append(" sms=" + this.Sms);
            sb.Append(" tperiod[s]=" + this.TPeriodSeconds);
            sb.Append(" emergency=" + this.Emergency);
            // Only pairs with a non-null number are printed, with the slot shown one-based; the
            // loop stops at the shorter array.
            if (this.dialNumbers != null && this.dialCounts != null)
            {
                for (int i = 0; i < this.dialNumbers.Length && i < this.dialCounts.Length; i++)
                {
                    if (this.dialNumbers[i] != null)
                        sb.Append(" dialNo" + (i + 1) + "=" + this.dialNumbers[i] + " dialCount" + (i + 1) + "=" + this.dialCounts[i]);
                }
            }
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
            // sn and type are always sent, type being the AG string from
            // SOLTAZODeviceTypeConverter; every other argument appears only when set.
            list.Add(new SOLTAZOCommandArgument("sn", this.SerialNumber.ToString()));
            list.Add(new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(SOLTAZODeviceType.AG)));
            if (this.Server != null)
                list.Add(new SOLTAZOCommandArgument("server", this.Server));
            if (this.Apn != null)
                list.Add(new SOLTAZOCommandArgument("apn", this.Apn));
            if (this.Un != null)
                list.Add(new SOLTAZOCommandArgument("un", this.Un));
            if (this.Pw != null)
                list.Add(new SOLTAZOCommandArgument("pw", this.Pw));
            if (this.Auth != null)
                list.Add(new SOLTAZOCommandArgument("auth", this.Auth));
            if (this.Sms != null)
                list.Add(new SOLTAZOCommandArgument("sms", this.Sms));
            if (this.Emergency != null)
                list.Add(new SOLTAZOCommandArgument("emergency", this.Emergency));
            if (this.Key != null)
                list.Add(new SOLTAZOCommandArgument("key", this.Key));
            if (this.TPeriodSeconds != 0)
                list.Add(new SOLTAZOCommandArgument("tperiodSeconds", this.TPeriodSeconds.ToString()));
            if(this.Port != 0)
                list.Add(new SOLTAZOCommandArgument("port", this.Port.ToString()));
            if (this.dialNumbers != null && dialCounts != null)
            {
                // n advances even for skipped null slots, so names keep the slot position: numbers
                // {"a", null, "c"} yield dialNo1 and dialNo3 with their counts, and no dialNo2. At
                // most eight slots are sent.
                int n = 1;
                for (int i = 0; i < this.dialNumbers.Length && i < this.dialCounts.Length && i < 8; i++)
                {
                    if (this.dialNumbers[i] != null)
                    {
                        list.Add(new SOLTAZOCommandArgument("dialNo" + n, this.dialNumbers[i]));
                        list.Add(new SOLTAZOCommandArgument("dialCount" + n, this.dialCounts[i].ToString()));
                    }
                    n++;
                }
            }

            // A true restartConnection appends kill=true after all settings.
            if (restartConnection)
                list.Add(new SOLTAZOCommandArgument("kill", "true"));
            return list.ToArray();
        }
    }
}
