/*
 * Builds the XML text messages that this configurator sends to a gateway to reach field equipment,
 * and turns hexadecimal answers back into numbers and bytes. Every request builder wraps one msg
 * element in the same packet envelope. The envelope carries a packet sequence number, a message
 * sequence number and the analyzer id. Most builders also add a device type normalised by mapType,
 * a serial number, a ttl read from the static TTL fields and a src. Raw memory reads and writes
 * are encoded by PrepareHexQuery, and SDeviceCommand parses that same header layout back on the
 * answer side. CommandStatus and AttributeState are plain holders that callers use to track one
 * command and one attribute query.
 */
using System;

namespace Configurator
{
    public class GPRSXMLCmd
    {
        /// <summary>
        /// These are static and not readonly, so any code can change them at runtime. Builders read
        /// them at call time, so every request built after a change uses the new value.
        /// </summary>
        static public int TTL_READ = 45;
        static public int TTL_WRITE = 45;
        static public int TTL_RESET = 45;
        /// <summary>
        /// Only XmlRequest_GetHistData uses this value, which gives history reads twice the read
        /// timeout.
        /// </summary>
        static public int TTL_HIST = 90;

        /// <summary>
        /// The request builders below write these same command texts as literals rather than using
        /// the constants. Editing a constant here therefore does not change the requests that are
        /// built.
        /// </summary>
        public const string CmdGetDetectors = "CPGETDETECTORS";
        public const string CmdGetDetectors2 = "CPGETDETECTORS2";
        public const string CmdGetKeyfobs = "CPGETKEYFOBS";

        public const string CmdAnswerOk = "EOK";
        public const string CmdAnswerEmpty = "EEMPTY";

        /// <summary>
        /// Each mask value is a distinct single bit (0x010 is 16). Several can be OR-ed into the
        /// one mask byte, which PrepareHexQuery writes as two hex digits.
        /// </summary>
        public const byte HEX_CONST_DTA_TYPE_CF = 0x01;
        public const byte HEX_CONST_DTA_TYPE_FF = 0x02;
        public const byte HEX_CONST_DTA_TYPE_EN = 0x04;
        public const byte HEX_CONST_DTA_TYPE_RCF = 0x08;
        public const byte HEX_CONST_DTA_TYPE_REF = 0x010;

        /// <summary>
        /// Only the exact type "cp" is rewritten, to "gd", before it goes into a type attribute.
        /// Any other value, null included, passes through unchanged.
        /// </summary>
        static internal string mapType(string type)
        {
            if (type == "cp") return "gd";
            else return type;
        }

        /// <summary>
        /// "cp" and "gd" count as the same type in either order; everything else is compared
        /// exactly and case-sensitively. type0 must not be null because Equals is called on it,
        /// while a null type1 simply yields false.
        /// </summary>
        static public bool compareType(string type0, string type1)
        {
            if (type0.Equals("cp") && type1.Equals("gd")) return true;
            if (type0.Equals("gd") && type1.Equals("cp")) return true;
            return type0.Equals(type1);
        }

        // Requete XML pour demander la liste des equipements
        static public string XmlRequest_GetDevices(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber)
        {
            // Shared envelope pattern: count and rep are always 1 here, so each packet holds
            // exactly one msg. iSqP numbers the packet and iSqM numbers the message inside it.
            string strXML;
            strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""queryDevices"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" + @" />" + "</packet>";
            return strXML;
        }

        // Requete XML pour demander l'etat des connecteurs (ouverture du flux)
        static public string XmlRequest_GetConnectorsStateInit(int iSqP, int iSqM, string strAnalyzerName)
        {
            // Only this builder emits the XML declaration and the opening xml_al root, so it has
            // to be the first text sent on a stream. XmlRequest_GetConnectorsState sends the same
            // query without them for later requests, and XmlRequest_EndConnection closes the root.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xml_al><packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""getConnectorsState"" /></packet>";
        }

        // envoi une requete d'initialisation d'authentification
        public static string XmlRequest_AuthInit(int iSqP, int iSqM, string strAnalyzerName)
        {
            // This starts the chap-md5 exchange; the computed answer to the challenge is sent back
            // afterwards with XmlRequest_AuthSend.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""initAuth"" protocol=""chap-md5""/>" + "</packet>";
            return strXML;
        }

        // envoi une réponse d'authentification (empreinte du challeng)
        public static string XmlRequest_AuthSend(int iSqP, int iSqM, string strAnalyzerName, byte[] challengeResponse)
        {
            // The response bytes are written as uppercase hex after a 0x prefix, two digits per
            // byte. challengeResponse must not be null, because its Length is read before
            // conversion. An empty array yields just "0x".
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""auth"" protocol=""chap-md5"" challengeResponse=""0x" + ConvertArrayBytesToHex(challengeResponse, 0, challengeResponse.Length) + @"""/>" + "</packet>";
            return strXML;
        }

        // Requete XML pour demander l'etat des connecteurs
        static public string XmlRequest_GetConnectorsState(int iSqP, int iSqM, string strAnalyzerName)
        {
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""getConnectorsState"" /></packet>";
        }

        // Fin de connexion : </xml_al>
        static internal string XmlRequest_EndConnection()
        {
            // This closes the root element opened by XmlRequest_GetConnectorsStateInit. It is not
            // wrapped in a packet, so it must be the last text sent.
            return "</xml_al>";
        }

        // Requete XML pour initialiser communication CSD permanente ou télésurveillance
        static internal string XmlRequest_InitCSD(int iSqP, int iSqM, string strAnalyzerName, string phone)
        {
            // Unlike the other builders, ttl and maxIdleTime are fixed at 90 and 25 here instead
            // of coming from the TTL fields.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""initCSDConnection"" phone=""" + phone + @""" ttl=""" + 90 + @""" maxIdleTime=""" + 25 + @""" /></packet>";
        }

        // Requete XML pour terminer communication CSD permanente ou télésurveillance
        static internal string XmlRequest_TerminateCSD(int iSqP, int iSqM, string strAnalyzerName, string src)
        {
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""terminateCSDConnection"" src=""" + src + @"""/></packet>";
        }        
        // Requete XML pour envoi normal de donnees
        static internal string XmlRequest_sendCSD(int iSqP, int iSqM, string strAnalyzerName, byte[] data, string src, int timeout)
        {
            // A null data array is accepted and gives request="0x" with no digits. The ttl is the
            // caller's timeout as given, not a TTL field.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">"
                + @"<msg sq=""" + iSqM + @""" command=""sendCSDData"" request=""0x" + (data == null ? "" : ConvertArrayBytesToHex(data, 0, data.Length)) + @""" src=""" + src + @""" ttl=""" + timeout + @"""/>"
            + "</packet>";

            return strXML;
        }

        // Requete XML pour demander la lecture des parametres du CP
        static internal string XmlRequest_GetConfigChoice(int iSqP, int iSqM,
            string strAnalyzerName, string strDeviceType, string strSerialNumber)
        {
            // This reads with the RCF mask from address 0 to 0x010 and sends no payload. The
            // command becomes "0x0008" followed by "00000000" and "00000010".
            string strHex = PrepareHexQuery(HEX_CONST_DTA_TYPE_RCF, 0, 0x010, null, 0, 0);
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommandRaw"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""" + strHex + @""""
                + @"  ttl=""" + TTL_READ + @"""" +
                @" /></packet>";
            return strXML;
        }

        // prepare une requette en hexadecimal
        static private string PrepareHexQuery(byte byteDtaTypeMask, int iBegin, int iEnd, byte[] data, int iStartDataIdx, int iLengthDataIdx)
        {
            // The layout is "0x00", then the mask as 2 hex digits, then begin and end as 8 digits
            // each (through the int overload of ConvertToHex), then the data bytes. Example: mask
            // 0x08, begin 0x20, end 0x24 and no data give "0x0008" + "00000020" + "00000024".
            // Negative addresses come out as 8-digit two's complement, so -1 becomes "FFFFFFFF".
            string strHex = "0x00"
                + ConvertToHex(byteDtaTypeMask)
                + ConvertToHex(iBegin)
                + ConvertToHex(iEnd)
                + ConvertArrayBytesToHex(data, iStartDataIdx, iLengthDataIdx);
            return strHex;
        }

        // convertie un tableau d'octet en chaine hexadecimale
        static private string ConvertArrayBytesToHex(byte[] data, int iStartIdx, int iLength)
        {
            string strHex = "";
            // An empty string, and so no payload, is returned when data is null or empty, or when
            // the range runs past the end of the array (for example start 30 and length 4 on a
            // 32-byte array). The caller's header still names its range in that case.
            if ((data != null) && (data.Length > 0) && ((iStartIdx + iLength) <= data.Length))
            {
                for (int idx = iStartIdx; idx < (iStartIdx + iLength); ++idx)
                {
                    strHex += ConvertToHex(data[idx]);
                }
            }
            return strHex;
        }

        // converti un octet en chaine Hex
        static private string ConvertToHex(byte b)
        {
            // "X2" always gives two uppercase digits, so byte 0x0A becomes "0A" and the hex stays
            // fixed-width for the parser.
            return b.ToString("X2");
        }
        // converti un mot en chaine Hex
        static private string ConvertToHex(UInt16 us)
        {
            // "X4" pads to four uppercase digits.
            return us.ToString("X4");
        }
        // converti un double mot en chaine Hex
        static private string ConvertToHex(int i)
        {
            // "X8" pads to eight uppercase digits, which matches the 8-character fields that
            // SDeviceCommand slices out.
            return i.ToString("X8");
        }
        // Requete XML pour demander la lecture d'un entete de configuration en EEPROM
        static internal string XmlRequest_GetConfigHeader(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType,
            string strSerialNumber, int iStartConfigHeaderAddress)
        {
            // This is the same read as XmlRequest_GetConfigChoice, but it starts at the given
            // address and ends at a fixed 108, written as "0000006C".
            string strHex = PrepareHexQuery(HEX_CONST_DTA_TYPE_RCF, iStartConfigHeaderAddress, 108, null, 0, 0);
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommandRaw"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""" + strHex + @""""
                + @" ttl=""" + TTL_READ + @"""" +
                @" /></packet>";
            return strXML;
        }

        // Conversion "01" => 0x01
        static public byte ConvertHexToByte(string strHex)
        {
            // NumberStyles.HexNumber accepts surrounding whitespace but not a "0x" prefix, so
            // callers must strip the prefix first. Non-hex text throws FormatException, and a
            // value above FF throws OverflowException.
            return Byte.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }

        // Conversion hexadecimal => int
        static public int ConvertHexToInt(string strHex)
        {
            // Eight digits with the top bit set parse as a negative number, because HexNumber
            // reads the digits as the raw bit pattern. For example, "FFFFFFFF" gives -1.
            return int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }
        
        // Conversion hexadecimal => uint
        static public uint ConvertHexToUInt(string strHex)
        {
            // Unsigned, so "FFFFFFFF" gives 4294967295 rather than -1. HexNumber does not allow a
            // sign.
            return UInt32.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }
        // Conversion hexadecimal en tableau d'octet
        static public byte[] ConvertHexToByteArray(string strHex)
        {
            // Two characters are read per byte. With an odd length the last character is ignored,
            // an empty string gives an empty array, and a null string throws.
            byte[] data = new byte[strHex.Length / 2];
            for (int i = 0; i < strHex.Length / 2; i++)
            {
                data[i] = Byte.Parse(strHex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return data;
        }

        static public byte[] StrToByteArray(string str)
        {
            // Each character becomes one byte, and characters outside ASCII are encoded as '?'
            // (0x3F).
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        // Conversion hexadecimal => long
        static public long ConvertHexToLong(string strHex)
        {
            // Same parsing rules as ConvertHexToInt, but a value only turns negative when all
            // sixteen digits are present and the top bit is set.
            return long.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }

        // Requete XML pour demander la lecture des parametres d'un equipement (EEPROM contenu parametric)
        static internal string XmlRequest_GetData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType,
            string strSerialNumber, int iStart, int iEnd, byte byteDtaTypeMask, out string strHexCommand, string devSRC)
        {
            // The hex command is also handed back through strHexCommand, so the caller holds the
            // exact frame text that went into deviceCommand.
            string strHex = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, null, 0, 0);
            strHexCommand = strHex;
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommandRaw"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""" + strHex + @"""" +
                @" ttl=""" + TTL_READ + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour demander la lecture de l'historique d'un equipement
        static internal string XmlRequest_GetHistData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType,
            string strSerialNumber, int iStart, int iEnd, byte byteDtaTypeMask, out string strHexCommand, string devSRC)
        {
            // Identical to XmlRequest_GetData except for the ttl, which comes from TTL_HIST
            // instead of TTL_READ.
            string strHex = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, null, 0, 0);
            strHexCommand = strHex;
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommandRaw"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""" + strHex + @"""" +
                @" ttl=""" + TTL_HIST + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }
        

        // Requete XML pour envoyer tous les paramettres dans la memoire EEPROM de l'équipement
        static internal string XmlRequest_SetData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            int iStart, int iEnd, byte[] byteTable, byte byteDtaTypeMask, out string strHexCommand, string devSRC)
        {
            // The payload is taken from byteTable at the same index as the device address: iStart
            // 0x20 and iEnd 0x24 send byteTable[0x20] through byteTable[0x23]. byteTable therefore
            // has to mirror the device memory layout and be at least iEnd bytes long; otherwise no
            // data bytes are appended.
            string strHex = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, byteTable, iStart, iEnd - iStart);
            strHexCommand = strHex;
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">"
                + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommandRaw"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""" + strHex + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" />" +
                @"</packet>";
            return strXML;
        }

        // Requete XML pour envoyer tous les paramettres dans la memoire EEPROM de l'équipement
        static internal string XmlRequest_SetData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            int iStart, int iEnd, byte[] byteTable, int iStartData, int iEndData, byte byteDtaTypeMask, out string strHexCommand, string devSRC)
        {
            // This overload decouples the two ranges. iStart and iEnd go into the header, while
            // the payload comes from byteTable[iStartData] up to but not including iEndData. For
            // example, the header can say 0x100 to 0x104 while the data indexes run 0 to 4.
            string strHex = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, byteTable, iStartData, iEndData - iStartData);
            strHexCommand = strHex;
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">"
                + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommandRaw"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""" + strHex + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" />" +
                @"</packet>";
            return strXML;
        }

        // Requete XML pour réinitialiser un équipement
        static internal string XmlRequest_ResetDevice(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber)
        {
            // This sends the text command RESET rather than a hex frame and uses the TTL_RESET
            // timeout. Unlike the later device commands, it carries no src attribute.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @""" deviceCommand=""RESET""" +
                @" ttl=""" + TTL_RESET + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour modifier l'AC, les clés
        static public string XmlRequest_SetKeys(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string strNewAC, string strKeyGPRS, string strKeySMS)
        {
            // Each non-blank key is trimmed, prefixed with 0x and given one trailing "0" digit, so
            // "AB12" is sent as "0xAB120". A blank key becomes an empty attribute. Both key
            // strings must be non-null because Trim is called on them; strNewAC is written as
            // given.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""editDevice"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @"  ac=""" + strNewAC + @""" key=""" + (strKeyGPRS.Trim().Length > 0 ? "0x" + strKeyGPRS.Trim() + "0" : "") + @"""" +
                @" SMSkey=""" + (strKeySMS.Trim().Length > 0 ? "0x" + strKeySMS.Trim() + "0" : "") + @""" />" +
                @"</packet>";
            return strXML;
        }

        // Requete XML pour lire un attribut de l'équipement
        static internal string XmlRequest_GetAttribute(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC, string attr)
        {
            // attr is appended after "GETATTRIBUTE=" exactly as passed. This builder and the other
            // text queries below use TTL_WRITE as their ttl, even though they only read.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""GETATTRIBUTE="+attr+@""" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir l'id. produit de l'équipement
        static internal string XmlRequest_GetProdID(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // Same as XmlRequest_GetAttribute, with the attribute fixed at 6 instead of taken from
            // a parameter.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""GETATTRIBUTE=6"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir la version produit de l'équipement
        static internal string XmlRequest_GetProdVer(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // Same as XmlRequest_GetAttribute, with the attribute fixed at 7.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">"  + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""GETATTRIBUTE=7"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir la version MCU du firmware de l'équipement
        static internal string XmlRequest_GetFirmware(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // This uses the dedicated queryDeviceFirmwareVersion command instead of a
            // sendAnyCommand text.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">"  + @"<msg sq=""" + iSqM + @""" command=""queryDeviceFirmwareVersion"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir la taille du buffer de reception de l'équipement
        static internal string XmlRequest_GetDeviceRecvBufferSize(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // This uses the dedicated getDeviceRecvBufferSize command instead of a sendAnyCommand
            // text.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">"  + @"<msg sq=""" + iSqM + @""" command=""getDeviceRecvBufferSize"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir les telecommandes connectees
        static internal string XmlRequest_GetWirelessRemotes(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // "CPGETKEYFOBS" is written literally here; it is the same text as CmdGetKeyfobs.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPGETKEYFOBS"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir les detecteurs connectees
        static internal string XmlRequest_GetWirelessDetectors(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // "CPGETDETECTORS" is written literally here; it is the same text as CmdGetDetectors.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPGETDETECTORS"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" /></packet>";
            return strXML;
        }

        // Requete XML pour voir les detecteurs connectees version 2 (avec choix du type de detecteur)
        static internal string XmlRequest_GetWirelessDetectors2(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // Differs from XmlRequest_GetWirelessDetectors only in the command text,
            // CPGETDETECTORS2.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPGETDETECTORS2"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" /></packet>";
            return strXML;
        }

        // Requete XML pour effacer tous les detecteurs
        static internal string XmlRequest_DelWirelessDetectorsAll(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // The delete and add builders close msg with an explicit end tag instead of
            // self-closing it. Both forms produce the same XML element.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPDELDETECTORS=ALL"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" ></msg></packet>";
            return strXML;
        }


        // Requete XML pour ajouter un detecteur
        static internal string XmlRequest_AddWirelessDetector(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC, string detectorInfo)
        {
            // detectorInfo is appended after "CPADDDETECTOR=" exactly as passed, so the caller
            // must already have it in the form the device reads.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPADDDETECTOR=" + detectorInfo + @""" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" ></msg></packet>";
            return strXML;
        }

        // Requete XML pour effacer toutes les telecommandes
        static internal string XmlRequest_DelWirelessRemotesAll(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPDELKEYFOBS=ALL"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" ></msg></packet>";
            return strXML;
        }


        // Requete XML pour ajouter une telecommande
        static internal string XmlRequest_AddWirelessRemote(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC, string remoteInfo)
        {
            // remoteInfo is appended after "CPADDKEYFOB=" exactly as passed, with no conversion.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPADDKEYFOB=" + remoteInfo + @""" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" ></msg></packet>";
            return strXML;
        }

        // Requete XML pour effacer toutes les sirenes
        static internal string XmlRequest_DelWirelessSirensAll(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPDELSIRENS=ALL"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" ></msg></packet>";
            return strXML;
        }


        // Requete XML pour ajouter une sirene
        static internal string XmlRequest_AddWirelessSiren(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC, string remoteInfo)
        {
            // remoteInfo is appended after "CPADDSIREN=" exactly as passed, as in the other add
            // builders.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPADDSIREN=" + remoteInfo + @""" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" ></msg></packet>";
            return strXML;
        }

        // Requete XML pour déverrouiller temporairement le firmware 
        static internal string XmlRequest_TmpUnlockFirmware(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC, string password)
        {
            // The password is placed in the deviceCommand text as given, after "TMPUNLOCKFRMW=".
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""TMPUNLOCKFRMW=" + password + @""" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour déverrouiller temporairement la configuration
        static internal string XmlRequest_TmpUnlockConfiguration(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC, string password)
        {
            // Same shape as XmlRequest_TmpUnlockFirmware, with the command prefix "TMPUNLOCKCFG=".
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""TMPUNLOCKCFG=" + password + @""" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour avoir le mask des verrous de comm
        static internal string XmlRequest_GetCommLock(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // This sends the fixed text GETCOMMLOCK with no argument.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""GETCOMMLOCK"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @"  /></packet>";
            return strXML;
        }

        // Requete XML pour voir les sirenes connectees
        static internal string XmlRequest_GetWirelessSirens(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
            string devSRC)
        {
            // "CPGETSIRENS" has no matching constant in this class.
            string strXML = "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\">" + @"<msg sq=""" + iSqM + @""" command=""sendAnyCommand"" deviceCommand=""CPGETSIRENS"" type=""" + mapType(strDeviceType) + @""" sn=""" + strSerialNumber + @"""" +
                @" ttl=""" + TTL_WRITE + @"""" +
                @" src=""" + devSRC + @"""" +
                @" /></packet>";
            return strXML;
        }
    }

    // fait le transfert entre une requète XML et ce que l'equipement comprend
    public struct SDeviceCommand
    {
        public int iBegin;
        public int iEnd;
        public byte[] bytes;

        /// <summary>
        /// Parses a hex frame laid out like PrepareHexQuery's output. The first six characters, as
        /// wide as "0x00" plus the two-digit mask, are dropped. Two 8-digit fields then give iBegin
        /// and iEnd, and the rest is data. Example: "0x0008" + "00000010" + "00000012" + "ABCD"
        /// gives iBegin 16, iEnd 18 and bytes {0xAB, 0xCD}.
        /// </summary>
        public SDeviceCommand(string strHexAnswer)
        {
            // A null or empty input gives a zero range and an empty array rather than a null bytes
            // field, so callers can always read bytes.Length.
            if (strHexAnswer != null && strHexAnswer.Length > 0)
            {
                // A non-empty string shorter than 22 characters (6 header + 8 + 8) makes one of
                // the Substring calls throw ArgumentOutOfRangeException.
                strHexAnswer = strHexAnswer.Substring(6); // enleve l'entete
                iBegin = GPRSXMLCmd.ConvertHexToInt(strHexAnswer.Substring(0, 8));
                iEnd = GPRSXMLCmd.ConvertHexToInt(strHexAnswer.Substring(8, 8));
                strHexAnswer = strHexAnswer.Substring(16);
                // Subtracting as long keeps the difference exact. With int, iEnd 0x7FFFFFFF minus
                // iBegin -1 would wrap around to a negative number.
                long size = (long)iEnd - iBegin;
                // This rejects an end before the begin and a range longer than the data present.
                // For example, a range of 4 with only "ABCD" left throws. Extra trailing hex
                // beyond size bytes is ignored.
                if (size < 0 || size > strHexAnswer.Length / 2)
                {
                    throw new ArgumentOutOfRangeException("strHexAnswer");
                }
                bytes = new byte[size];
                for (int i = 0, j = 0; i < bytes.Length; i++, j += 2)
                {
                    // Byte i is read from the two characters at offset j = 2i of the remaining
                    // data.
                    bytes[i] = GPRSXMLCmd.ConvertHexToByte(strHexAnswer.Substring(j, 2));
                }
            }
            else
            {
                iBegin = iEnd = 0;
                bytes = new byte[0];
            }
        }
    }

    // status d'execution d'une commande
    public class CommandStatus
    {
        public bool answered;                         // true ssi la commande à ete traitee completement
        public bool actionDone;                       // true ssi l'action asynchrone est terminee
        public int sq;                                // numero de la tentative en cours
        public bool result;                           // true ssi la commande a reussie
        public int data;                              // une valeur
        public string message;                        // message d'information
        public string errorMessage;                   // message d'erreur
        public Action<int, string> WhenOK;              // fonction a appeler quand c'est ok
        public Action<int, string, string> WhenFail;   // fonction a appeler quand ca a echoue

        public CommandStatus()
        {
            this.answered = false;
            this.actionDone = false;
            this.sq = 0;
            this.result = false;
            this.data = 0;
            this.message = "";
            this.errorMessage = "";
            // The empty delegates let code invoke WhenOK and WhenFail without a null check.
            // Callers replace them to be notified.
            this.WhenOK = delegate(int data, string msg) { };
            this.WhenFail = delegate(int data, string msg, string errMsg) { };
        }
    }

    public class AttributeState
    {
        public Configurator.Logic.Device.DeviceInfo deviceInfo;
        public GPRSStateType gprsState;
        /// <summary>
        /// Both references are stored as passed; nothing in this type reads or changes them.
        /// </summary>
        public AttributeState(Configurator.Logic.Device.DeviceInfo devInfo, GPRSStateType gState)
        {
            this.deviceInfo = devInfo;
            this.gprsState = gState;
        }
    }
}
