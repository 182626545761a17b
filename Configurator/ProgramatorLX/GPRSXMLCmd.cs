/*
 * Builds the XML request strings exchanged over GPRS and parses the hex text those exchanges
 * carry. Each request is one packet element. Its sq attribute takes the packet ID and its id
 * attribute takes the analyzer name. It wraps one msg element that has its own sq message ID and a
 * command name. Device commands pass the device type through mapType, and raw memory access adds a
 * deviceCommand hex string that PrepareHexQuery builds from a type mask, a begin and end address
 * and optional data bytes. A stream starts with XmlRequest_GetConnectorsStateInit, which alone
 * opens the xml_al root, and ends with XmlRequest_EndConnection, which closes it. The public
 * ConvertHex helpers turn answer hex back into numbers and bytes, as SDeviceCommand does.
 */
using System;

namespace ProgramatorLX
{
    public class GPRSXMLCmd
    {
        /// <summary>
        /// Each data type flag is a distinct power of two, so several can be combined with bitwise
        /// OR into the one-byte mask that PrepareHexQuery writes right after the "0x00" prefix of a
        /// raw device command.
        /// </summary>
        public const byte HEX_CONST_DTA_TYPE_CF = 1;
        public const byte HEX_CONST_DTA_TYPE_FF = 2;
        public const byte HEX_CONST_DTA_TYPE_EN = 4;
        public const byte HEX_CONST_DTA_TYPE_RCF = 8;
        public const byte HEX_CONST_DTA_TYPE_REF = 16;

        /// <summary>
        /// Only "cp" is rewritten, to "gd", and any other value, null included, comes back
        /// unchanged. As a result every type attribute built below sends "gd" in place of "cp".
        /// </summary>
        internal static string mapType(String type)
        {
            // jak jest ten drugi primitive to trzeba powiedziec jest gd a nam przeszedl ten type co sie dowiedzielismy jako prim2nd type
            // wiec trzeba odpowiedniki przemapowac inaczaje przy porówaniu beda bledy
            if (type == "cp")
                return "gd";
            return type;
        }

        /// <summary>Porównuje ze sobą rzeczywisty i żądany typ urządzenia - zwraca true jak rzeczywisty jest zgodny z żądanym (odpowiednik equals)</summary>
        public static bool compareType(String type0, String type1)
        {
            // "cp" and "gd" match each other in either order, the same pairing mapType applies.
            // Every other pair falls through to ordinary string equality, and a null type0 throws
            // on the Equals call.
            if (type0.Equals("cp") && 
                type1.Equals("gd")  ||         
                type0.Equals("gd") && 
                type1.Equals("cp")           )
                return true;

            return type0.Equals(type1);
        }

        /// <summary>
        /// These values are written as they are into the ttl attribute: reads use TTL_READ, writes
        /// and attribute or firmware queries use TTL_WRITE, resets use TTL_RESET and history reads
        /// use TTL_HIST. They are static but not const, so a change at run time affects every
        /// request built afterwards.
        /// </summary>
        public static int TTL_READ = 45;
        public static int TTL_WRITE = 45;
        public static int TTL_RESET = 45;
        public static int TTL_HIST = 90;        // Duża wartość aby umożliwić ściąganie wielu historii w paczkach

        #region Devices Choice


        /// <summary>
        /// Selects devices by type and serial number, and unlike the device commands below it
        /// carries no ttl or src attribute.
        /// </summary>
        public static string XmlRequest_GetDevices(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber)
        {
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"queryDevices\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" />" +
                  "</packet>";
        }

        public static string XmlRequest_GetConnectorsStateInit(int iSqP, int iSqM, string strAnalyzerName)
        {

            // The XML declaration and the opening xml_al root appear only here, so this must be
            // the first request written on a stream, with XmlRequest_EndConnection as the last.
            // XmlRequest_GetConnectorsState sends the same command without that header.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xml_al>" +
                   "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"getConnectorsState\" />" +
                  "</packet>";
        }

        public static string XmlRequest_AuthInit(int iSqP, int iSqM, string strAnalyzerName)
        {

            // Names chap-md5 as the protocol, the same value XmlRequest_AuthSend sends along with
            // its response.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"initAuth\" protocol=\"chap-md5\"/>" +
                  "</packet>";
        }



        public static string XmlRequest_AuthSend(int iSqP, int iSqM, string strAnalyzerName, byte[] challengeResponse)
        {

            // The response bytes become uppercase hex after a 0x prefix, so {0x1A, 0xFF} gives
            // "0x1AFF". A null array throws when its Length is read, before any string is built.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"auth\" protocol=\"chap-md5\" challengeResponse=\"0x" + ConvertArrayBytesToHex(challengeResponse, 0, challengeResponse.Length) + "\"/>" +
                  "</packet>";
        }

        public static string XmlRequest_GetConnectorsState(int iSqP, int iSqM, string strAnalyzerName)
        {

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"getConnectorsState\" />" +
                  "</packet>";
        }

        internal static string XmlRequest_EndConnection()
        {
            // Closes the xml_al root that XmlRequest_GetConnectorsStateInit opened.
            return "</xml_al>";
        }

        #endregion

        #region CSD

        internal static string XmlRequest_InitCSD(int iSqP, int iSqM, string strAnalyzerName, string phone)
        {
            // Here ttl and maxIdleTime are fixed at 90 and 25 rather than taken from the TTL
            // fields.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                  "\" command=\"initCSDConnection\" phone=\"" + phone + "\" ttl=\"90\" maxIdleTime=\"25\" />" +
                  "</packet>";
        }


        internal static string XmlRequest_TerminateCSD(int iSqP, int iSqM, string strAnalyzerName, string src)
        {

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"terminateCSDConnection\" src=\"" + src + "\"/>" +
                  "</packet>";
        }


        internal static string XmlRequest_sendCSD(int iSqP, int iSqM, string strAnalyzerName, byte[] data, string src, int timeout)
        {

            // A null data array yields a bare "0x" request value. So does an empty one, because
            // ConvertArrayBytesToHex returns an empty string for it. The ttl comes from the
            // caller's timeout rather than from a TTL field.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                   "\" command=\"sendCSDData\" request=\"0x" + (data == null ? "" : ConvertArrayBytesToHex(data, 0, data.Length)) + "\" src=\"" + src + "\" ttl=\"" + timeout + "\"/>" +
                  "</packet>";
        }

        #endregion

        internal static string XmlRequest_GetConfigChoice(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber)
        {
            // GetDevice
            string strHexCommand = PrepareHexQuery(8, 0, 16, null, 0, 0);

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM + 
                    "\" command=\"sendAnyCommandRaw\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"" + strHexCommand + "\" "+
                      " ttl=\"" + TTL_READ + "\" />" +
                  "</packet>";
        }


        private static string PrepareHexQuery(byte byteDtaTypeMask, int iBegin, int iEnd, byte[] data, int iStartDataIdx, int iLengthDataIdx)
        {
            // The layout is "0x00", then the mask as two hex digits, then begin and end as eight
            // digits each, then any data bytes. For example, mask 8, begin 0x20 and end 0x24 give
            // "0x00" + "08" + "00000020" + "00000024". With data {1,2,3,4} from index 0,
            // "01020304" follows.
            string strHexCommand = "0x00" + ConvertToHex(byteDtaTypeMask) + ConvertToHex(iBegin) + ConvertToHex(iEnd);

            // Null data adds nothing, which is how read requests pass null with zero start and
            // length.
            strHexCommand += ConvertArrayBytesToHex(data, iStartDataIdx, iLengthDataIdx);

            return strHexCommand;
        }

        private static string ConvertArrayBytesToHex(byte[] data, int iStartIdx, int iLength)
        {
            string strRet = "";

            // Returns an empty string when data is null or empty, or when iStartIdx + iLength runs
            // past the end, so no partial slice is ever written. A zero iLength also yields an
            // empty string.
            if (data != null && data.Length > 0 && iStartIdx + iLength <= data.Length)
                for (int i = iStartIdx; i < iStartIdx + iLength; i++)
                    strRet += ConvertToHex(data[i]);
            return strRet;
        }

        private static string ConvertToHex(byte b)
        {
            // X2 gives two uppercase digits with a leading zero, so 10 becomes "0A". X4 and X8 pad
            // the same way to four and eight digits.
            return b.ToString("X2");
        }

        private static string ConvertToHex(UInt16 us)
        {
            return us.ToString("X4");
        }

        private static string ConvertToHex(int i)
        {
            // A negative int prints as its 32-bit two's complement, so -1 becomes "FFFFFFFF",
            // which ConvertHexToInt turns back into -1.
            return i.ToString("X8");
        }

        #region read / write 

        internal static string XmlRequest_GetConfigHeader(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, int iStartConfigHeaderAddress)
        {
            // GetDevice
            string strHexCommand = PrepareHexQuery(8, iStartConfigHeaderAddress, 108, null, 0, 0);

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM + 
                    "\" command=\"sendAnyCommandRaw\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"" + strHexCommand + "\" "+
                      "ttl=\"" + TTL_READ + "\" />" +
                  "</packet>";
        }

        #region konwersja danych
        public static byte ConvertHexToByte(string strHex)
        {
            // HexNumber takes bare digits with no "0x" prefix. A value above FF, such as "1FF",
            // throws OverflowException.
            return (byte)byte.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }

        public static int ConvertHexToInt(string strHex)
        {
            // With HexNumber, eight digits with the top bit set parse as negative, so "FFFFFFFF"
            // gives -1. SDeviceCommand's length check relies on this.
            return int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }

        public static uint ConvertHexToUInt(string strHex)
        {
            return (uint)uint.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }
        
        public static byte[] ConvertHexToByteArray(string strHex)
        {
            // Each byte takes two characters, so an odd-length string drops its last one: "ABC"
            // yields {0xAB}. The input must carry no "0x" prefix, since "0x" fails to parse as a
            // byte.
            byte[] bytesRet = new byte[strHex.Length / 2];

            for (int i = 0; i < strHex.Length / 2; i++)
                bytesRet[i] = (byte)byte.Parse(strHex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);

            return bytesRet;
        }


        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // ASCIIEncoding turns every character outside 0 to 127 into a '?' byte.
            return encoding.GetBytes(str);
        }

        public static long ConvertHexToLong(string strHex)
        {
            return long.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
        }

        #endregion

        #endregion


        #region r/w

        internal static string XmlRequest_GetData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, 
                                                  int iStart, int iEnd, byte byteDtaTypeMask, out string strHexCommand,string devSRC)
        {
            // GetDevice
            strHexCommand = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, null, 0, 0);

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM + 
                    "\" command=\"sendAnyCommandRaw\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"" + strHexCommand + "\" " +
                      "ttl=\"" + TTL_READ + "\" src=\"" + devSRC + "\"  />" +
                  "</packet>";
        }


        internal static string XmlRequest_GetHistData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, 
                                                      int iStart, int iEnd, byte byteDtaTypeMask, out string strHexCommand, string devSRC)
        {
            // GetDevice
            strHexCommand = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, null, 0, 0);

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM + 
                    "\" command=\"sendAnyCommandRaw\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"" + strHexCommand + "\" "+
                      "ttl=\"" + TTL_HIST + "\" src=\"" + devSRC + "\"  />" +
                  "</packet>";
        }

        internal static string XmlRequest_SetData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, 
                                                  int iStart, int iEnd, byte[] byteTable, byte byteDtaTypeMask, out string strHexCommand ,string devSRC)
        {
            // SetDevice
            strHexCommand = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, byteTable, iStart, iEnd - iStart);

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM + 
                    "\" command=\"sendAnyCommandRaw\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"" + strHexCommand + "\" " +
                      "ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\" />" +
                   "</packet>";
        }

        internal static string XmlRequest_SetData(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
                                                  int iStart, int iEnd, byte[] byteTable, int iStartData, int iEndData, 
                                                  byte byteDtaTypeMask, out string strHexCommand, string devSRC)
        {
            // SetDevice
            strHexCommand = PrepareHexQuery(byteDtaTypeMask, iStart, iEnd, byteTable, iStartData, iEndData - iStartData);

            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"sendAnyCommandRaw\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"" + strHexCommand + "\" " +
                      "ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\" />" +
                   "</packet>";

        }
        #endregion



        #region system


        internal static string XmlRequest_ResetDevice(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber)
        {
            // Uses sendAnyCommand with the plain-text RESET command rather than a raw hex command.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"sendAnyCommand\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" deviceCommand=\"RESET\" " +
                      "ttl=\"" + TTL_RESET + "\"  />" +
                "</packet>";

        }

        public static string XmlRequest_SetKeys(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,
                                                    string strNewAC, string strKeyGPRS, string strKeySMS)
        {
            // SetDevice
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"editDevice\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\"  ac=\"" + strNewAC + "\" " +
                      "key=\"" + (strKeyGPRS.Trim().Length > 0 ? ("0x" + strKeyGPRS.Trim() + "0") : "") + "\" SMSkey=\"" + (strKeySMS.Trim().Length > 0 ? ("0x" + strKeySMS.Trim() + "0") : "") + "\" />" +
                      "</packet>";
        }

        internal static string XmlRequest_GetAttribute(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber,string devSRC,string attr)
        {
            // The attribute number is inserted as given after GETATTRIBUTE=. XmlRequest_GetProdID
            // and XmlRequest_GetProdVer build the same request with 6 and 7 fixed.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"sendAnyCommand\" deviceCommand=\"GETATTRIBUTE="+attr+"\""+
                    "type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                      "</packet>";
        }

        internal static string XmlRequest_GetProdID(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, string devSRC)
        {          
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"sendAnyCommand\" deviceCommand=\"GETATTRIBUTE=6\"" +
                    "type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                      "</packet>";
        }

        internal static string XmlRequest_GetProdVer(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, string devSRC)
        {
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"sendAnyCommand\" deviceCommand=\"GETATTRIBUTE=7\"" +
                    "type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                      "</packet>";
        }

        internal static string XmlRequest_GetFirmware(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, string devSRC)
        {
            // Firmware and receive buffer size queries use their own command names and carry no
            // deviceCommand.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"queryDeviceFirmwareVersion\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                      "</packet>";
        }

        internal static string XmlRequest_GetDeviceRecvBufferSize(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, string devSRC)
        {
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                    "\" command=\"getDeviceRecvBufferSize\" type=\"" + mapType(strDeviceType) + "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                      "</packet>";

        }

        internal static string XmlRequest_GetCPXKeyfobs(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, string devSRC)
        {             
            // CPGETKEYFOBS, and CPGETDETECTORS below, go through sendAnyCommand like the attribute
            // queries and differ only in the deviceCommand text.
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                           "\" command=\"sendAnyCommand\" deviceCommand=\"CPGETKEYFOBS\" type=\"" + mapType(strDeviceType) +
                           "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                           "</packet>";
        }

        internal static string XmlRequest_GetCPXDetectors(int iSqP, int iSqM, string strAnalyzerName, string strDeviceType, string strSerialNumber, string devSRC)
        {
            return "<packet sq=\"" + iSqP + "\" id=\"" + strAnalyzerName + "\" count=\"1\" rep=\"1\"><msg sq=\"" + iSqM +
                           "\" command=\"sendAnyCommand\" deviceCommand=\"CPGETDETECTORS\" type=\"" + mapType(strDeviceType) +
                           "\" sn=\"" + strSerialNumber + "\" ttl=\"" + TTL_WRITE + "\" src=\"" + devSRC + "\"  />" +
                           "</packet>";
        }



        #endregion
    }

}
