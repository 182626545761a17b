/*
 * Parses a hex answer into a begin address, an end address and the end-minus-begin data bytes that
 * follow. Null or empty input gives zeros and an empty array.
 */
namespace ProgramatorLX
{
    public struct SDeviceCommand
    {
        public int iBegin;
        public int iEnd;
        public byte[] bytes;

        public SDeviceCommand(string strHexAnswer)
        {
            if (strHexAnswer != null && strHexAnswer.Length > 0)
            {
                // Skips six characters, the width of "0x00" plus the mask in PrepareHexQuery's
                // layout.
                strHexAnswer = strHexAnswer.Substring(6);
                
                iBegin = GPRSXMLCmd.ConvertHexToInt(strHexAnswer.Substring(0, 8));
                iEnd = GPRSXMLCmd.ConvertHexToInt(strHexAnswer.Substring(8, 8));
                strHexAnswer = strHexAnswer.Substring(16);
                long length = (long)iEnd - iBegin;
                // The long subtraction cannot overflow. A negative span, or more bytes than the
                // remaining hex pairs hold, throws, while extra trailing characters are ignored.
                if (length < 0 || length > strHexAnswer.Length / 2)
                    throw new System.ArgumentOutOfRangeException("strHexAnswer");
                bytes = new byte[length];
                int iIndexInBytes = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = GPRSXMLCmd.ConvertHexToByte(strHexAnswer.Substring(iIndexInBytes, 2));
                    iIndexInBytes += 2; 
                }

            }
            else
            {
                iBegin = iEnd = 0;
                bytes = new byte[0];  
            }

        }
    }
}
