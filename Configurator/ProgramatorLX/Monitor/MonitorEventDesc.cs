/*
 * Decodes a device description record from a byte buffer into part, serial number, product,
 * firmware and board fields plus an optional soft-module word, and renders them as one line of
 * text. Every field stays zero when the buffer is too short, and ToFileOnly returns true.
 */
using System;
using Memory;
using ProgramatorLX.Monitor;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventDesc : MonitorEvent
    {
        private readonly ushort part;
        private readonly uint serial_number, product_id, product_version, firmware_version, board_version, soft_modules;

        public MonitorEventDesc(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber)
        {
            soft_modules = 0;
            // The base fields need 22 bytes from offset: a two-byte part, then five four-byte
            // words at offsets 2, 6, 10, 14 and 18. With offset 4, the buffer must hold at least
            // 26 bytes.
            if (input.Length >= offset + 22)
            {
                part = Memory.Common.getLEUshort(input, offset + 0);
                serial_number = Memory.Common.getLEUint(input, offset + 2);
                product_id = Memory.Common.getLEUint(input, offset + 6);
                product_version = Memory.Common.getLEUint(input, offset + 10);
                firmware_version = Memory.Common.getLEUint(input, offset + 14);
                board_version = Memory.Common.getLEUint(input, offset + 18);
                // The soft-module word is optional and is read only when four more bytes follow,
                // so a record of exactly 22 bytes leaves it at zero.
                if (input.Length >= offset + 26)
                {
                    soft_modules = Memory.Common.getLEUint(input, offset + 22);
                }
            }
        }

        public uint getSerialNo()
        {
            return serial_number;
        }

        public uint getProductID()
        {
            return product_id;
        }
        public uint getProductVersion()
        {
            return product_version;
        }

        public uint getBoardVersion()
        {
            return board_version;
        }

        public uint getFirmwareVersion()
        {
            return firmware_version;
        }

        public uint getSoftModules()
        {
            return soft_modules;
        }

        public override string ToString()
        {
            return "Desc: SN " + this.serial_number + " part " + this.part + " prod id " + this.product_id + " prod ver " + this.product_version
                + " firmware ver " + this.firmware_version + " board ver " + this.board_version + " soft modules " + this.soft_modules;
        }

        internal override bool ToFileOnly()
        {
            return true;
        }
    }
}
