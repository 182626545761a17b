/*
 * Common is a static facade: most of its members forward unchanged to
 * Configurator.Logic.Common.Functions, so code in the Memory namespace, such as the parameter
 * classes that build and parse device byte streams, can keep calling Common. Two members do their
 * own work. ByteArrayToObject turns bytes back into an object with BinaryFormatter, and
 * LockWindowUpdate calls user32 while guarding against the library being absent.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using Functions = Configurator.Logic.Common.Functions;

namespace Memory
{
    /// <summary>
    /// The byte helpers this library and its callers name Memory.Common; the work is done by
    /// Configurator.Logic.Common.Functions.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Each one-line helper from here down passes its arguments as they are to the Functions
        /// method of the same name and returns its result, so byte order, range and bounds rules
        /// are those of Functions.
        /// </summary>
        public static byte[] ObjToBytes(object obj) { return Functions.ObjToBytes(obj); }
        public static object BytesToObj(byte[] rawdatas, Type type, int istart = 0) { return Functions.BytesToObj(rawdatas, type, istart); }
        /// <summary>
        /// The overload is chosen by the argument's static type, so an unsuffixed integer literal
        /// goes to the Int32 overload. Cast it, as AG_SMSFORWARD_CONFIG_TYPE does with its ushort
        /// fields, to reach the 16-bit one.
        /// </summary>
        public static Int16 ReverseBytes(Int16 value) { return Functions.ReverseBytes(value); }
        public static UInt16 ReverseBytes(UInt16 value) { return Functions.ReverseBytes(value); }
        public static Int32 ReverseBytes(Int32 value) { return Functions.ReverseBytes(value); }
        public static UInt32 ReverseBytes(UInt32 value) { return Functions.ReverseBytes(value); }
        public static UInt64 ReverseBytes(UInt64 value) { return Functions.ReverseBytes(value); }
        public static void Copy(byte[] from, byte[] to, int iStart, int iLen) { Functions.Copy(from, to, iStart, iLen); }
        public static byte[] ConvertWordToBytes(ushort ushortValue) { return Functions.ConvertWordToBytes(ushortValue); }
        public static ushort ConvertBytesToWord(byte[] bytes) { return Functions.ConvertBytesToWord(bytes); }
        public static byte[] ConvertDWordToBytes(UInt32 uintValue) { return Functions.ConvertDWordToBytes(uintValue); }
        public static uint ConvertBytesToDWord(byte[] bytes) { return Functions.ConvertBytesToDWord(bytes); }
        public static byte[] ConvertStringToBytes(string strValue, int iStringSize) { return Functions.ConvertStringToBytes(strValue, iStringSize); }
        public static string ConvertBytesToString(byte[] aryBytes, int iStringSize, int offset = 0) { return Functions.ConvertBytesToString(aryBytes, iStringSize, offset); }
        public static int CalculateMemorySize(int iCurrentLengthArrayOfBytes, int iBlockSize) { return Functions.CalculateMemorySize(iCurrentLengthArrayOfBytes, iBlockSize); }
        public static uint GetUIntWithReverseFromByteTable(int iStartIndex, int iLength, byte[] table) { return Functions.GetUIntWithReverseFromByteTable(iStartIndex, iLength, table); }
        public static ushort GetUshortWithReverseFromByteTable(int iStartIndex, int iLength, byte[] table) { return Functions.GetUshortWithReverseFromByteTable(iStartIndex, iLength, table); }
        public static short GetShortWithReverseFromByteTable(int iStartIndex, int iLength, byte[] table) { return Functions.GetShortWithReverseFromByteTable(iStartIndex, iLength, table); }
        /// <summary>
        /// Unlike the Get…FromByteTable helpers, which take start index and length before the
        /// table, these take the array first and then the offset.
        /// </summary>
        public static UInt32 getBEUint(byte[] dta, int offset) { return Functions.getBEUint(dta, offset); }
        public static int getBEInt(byte[] dta, int offset) { return Functions.getBEInt(dta, offset); }
        public static UInt32 getLEUint(byte[] dta, int offset) { return Functions.getLEUint(dta, offset); }
        public static int getLEInt(byte[] dta, int offset) { return Functions.getLEInt(dta, offset); }
        public static UInt16 getLEUshort(byte[] dta, int offset) { return Functions.getLEUshort(dta, offset); }
        public static byte getLEByte(byte[] dta, int offset) { return Functions.getLEByte(dta, offset); }

        /// <summary>
        /// Reads back an object the program stored with BinaryFormatter (e.g. the names array kept
        /// in a device's extra data).
        /// </summary>
        public static object ByteArrayToObject(byte[] arrBytes)
        {
            // A null array makes the MemoryStream constructor throw. The using block disposes the
            // stream whether Deserialize returns or throws.
            using (MemoryStream memStream = new MemoryStream(arrBytes))
            {
                // The result must be cast by the caller. Bytes that are not a BinaryFormatter
                // stream throw instead of returning null.
                return new BinaryFormatter().Deserialize(memStream);
            }
        }

        /// <summary>
        /// The library is bound on the first call, not when the class loads, so a missing user32
        /// surfaces inside the try below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool NativeLockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Stops (or, with IntPtr.Zero, restarts) the painting of a window while it is filled.
        /// Where user32 is not there (Mono on Linux) nothing is stopped and false comes back.
        /// </summary>
        public static bool LockWindowUpdate(IntPtr hWndLock)
        {
            try
            {
                return NativeLockWindowUpdate(hWndLock);
            }
            catch (TypeLoadException)
            {
                // DllNotFoundException and EntryPointNotFoundException both derive from
                // TypeLoadException, so both land here. The caller sees the same false as a
                // refused lock.
                return false;
            }
        }
    }
}
