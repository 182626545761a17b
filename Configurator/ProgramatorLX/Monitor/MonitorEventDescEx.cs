/*
 * Decodes a device description record from a byte buffer at a given offset and exposes each value
 * through a getter. The constructor reads a 16-bit part number and then five 32-bit values, all
 * little-endian, plus an optional sixth value. If fewer than 22 bytes remain after the offset,
 * every field stays 0. The record's text form is written only to the log file.
 */
using System;
using Memory;
namespace ProgramatorLX.Monitor
{
    /// <summary>
    /// Opis urzadzenia
    /// </summary>
    public class MonitorEventDescEx : MonitorEventEx
    {
        /// <summary>
        /// The fields sit back to back from the offset: part at +0, serial number at +2, product id
        /// at +6, product version at +10, firmware at +14, board at +18, and prog modules at +22.
        /// </summary>
        private readonly ushort part;
        private readonly uint serial_number;
        private readonly uint product_id;
        private readonly uint product_version;
        private readonly uint firmware_version;
        private readonly uint board_version;
        private readonly uint prog_modules;
        
        public MonitorEventDescEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            :base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // The 22 bytes are 2 for part plus five 4-byte values. With offset 10, a 32-byte
            // buffer passes this check and board_version is read from bytes 28 to 31, but
            // prog_modules stays 0 because the buffer is shorter than 48 bytes.
            if (input.Length >= offset + 22)
            {
                part = Memory.Common.getLEUshort(input,offset);
                offset += 2;
                serial_number = Memory.Common.getLEUint(input, offset);
                offset += 4;
                product_id = Memory.Common.getLEUint(input, offset);
                offset += 4;
                product_version = Memory.Common.getLEUint(input, offset);
                offset += 4;
                firmware_version = Memory.Common.getLEUint(input, offset);
                offset += 4;
                board_version = Memory.Common.getLEUint(input, offset);
                offset += 4;
                // prog_modules is read only when the whole buffer is at least 48 bytes long and
                // still holds 4 bytes after board_version; otherwise the field stays 0.
                if (input.Length >= 48 && input.Length >= offset + 4)
                {
                    prog_modules = Memory.Common.getLEUint(input, offset);
                    offset += 4;
                }
            }
        }

        public ushort getPart()
        {
            return this.part;
        }

        public uint getSerialNo()
        {
            return this.serial_number;
        }

        public uint getProductId()
        {
            return this.product_id;
        }

        public uint getProductVersion()
        {
            return this.product_version;
        }

        public uint getFirmwareVersion()
        {
            return this.firmware_version;
        }

        public uint getBoardVersion()
        {
            return this.board_version;
        }
        
        public uint getProgModules()
        {
            return this.prog_modules;
        }
        
        /// <summary>
        /// prog_modules is not included in this text.
        /// </summary>
        public override String ToString()
        {
            return "Status: part "+part+" serial_number "+serial_number+" product_id "+product_id+" product_version "+product_version+" firmware_version "+firmware_version+" board_version "+board_version;
        }

        // ten event trafia tylko do pliku
        internal override bool ToFileOnly()
        {
            return true;
        }
    }
}
