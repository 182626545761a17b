/*
 * Defines one-byte parameters for the BYTE table of the memory map. ByteParam keeps its byte as a
 * one-element Value array with Type and Length set to BYTE, and each subclass only fixes the slot
 * Index it passes to the base constructor. Memory.SetParam copies Value to the table's begin
 * address plus Index × Length, and Memory.GetParam fills Value back from the same place.
 * PstnProtocolType is separate from the slots: it pairs a ProtoType with a display string and the
 * byte code written into a protocol byte.
 */
using System;
using Configurator.Logic.Device.Memory;
using ProtoType = Configurator.Logic.Device.Memory.Parameters.LX.ProtoType;

namespace Memory
{
    public class ByteParam : Param
    {
        /// <summary>
        /// Index is the slot number inside the BYTE table; since Length is one byte, slot n lies n
        /// bytes after the table's begin, so index 4 is the fifth byte.
        /// </summary>
        public ByteParam(int iIndex, byte oValue)
        {
            this.Index = iIndex;
            this.Length = ParamLength.BYTE;
            this.Type = ParamType.BYTE;
            // Fields are assigned first and Set last, so Value is already a one-byte array when
            // the object reaches Memory.SetParam.
            this.Set(oValue);
        }
        public void Set(byte newValue)
        {
            // Every call allocates a new array instead of writing into the old one, so an array
            // handed out earlier keeps its earlier byte.
            byte[] b = new byte[1];
            b[0] = newValue;
            this.Value = b;
        }

        /// <summary>
        /// Reads element 0 only; Value must hold at least one byte, which Set guarantees, and a
        /// failed GetParam zeroes the array rather than shrinking it, so a failed load returns 0.
        /// </summary>
        public byte Get()
        {
            return this.Value[0];
        }
    }
    public class UART_DATA_BITS : ByteParam
    {
        public UART_DATA_BITS(byte bValue) : base(0, bValue)
        { }
    }
    public class UART_STOP_BITS : ByteParam
    {
        public UART_STOP_BITS(byte bValue) : base(1, bValue)
        { }
    }
    public class UART_PARITY : ByteParam
    {
        public UART_PARITY(byte bValue) : base(2, bValue)
        { }
    }
    public class UART_FLOW_CONTROL : ByteParam
    {
        public UART_FLOW_CONTROL(byte bValue) : base(3, bValue)
        { }
    }
    public class UART_OPTIONS : ByteParam
    {
        /// <summary>
        /// Single-bit masks inside the one options byte; combine with | and test with &amp;, e.g. a
        /// value of 0x03 has both the RX and TX bits set.
        /// </summary>
        public const int EF_UART_OPTIONS_MSK_RX_DISABLE = (1 << 0);
        public const int EF_UART_OPTIONS_MSK_TX_DISABLE = (1 << 1);
        public const int EF_UART_OPTIONS_MSK_CHR_ENABLE = (1 << 2);
        public const int EF_UART_OPTIONS_MSK_REMOVE_TEST = (1 << 3);
        public const int EF_UART_OPTIONS_MSK_HALF_DUPLEX = (1 << 4);
        public const int EF_UART_OPTIONS_MSK_MODEM = (1 << 5);
        public const int EF_UART_OPTIONS_MSK_TERMINAL = (1 << 6);

        public UART_OPTIONS(byte bValue) : base(4, bValue)
        { }
    }
    public class UART_SEND_CHR : ByteParam
    {
        public UART_SEND_CHR(byte bValue) : base(5, bValue)
        { }
    }

    public class PSTN_EXT_LEVEL : ByteParam
    {
        public PSTN_EXT_LEVEL(byte bValue) : base(6, bValue)
        { }
    }

    public class PSTN_PROTOCOL0 : ByteParam
    {
        public PSTN_PROTOCOL0(byte bValue) : base(7, bValue)
        { }
    }

    public class PSTN_PROTOCOL1 : ByteParam
    {
        public PSTN_PROTOCOL1(byte bValue) : base(8, bValue)
        { }
    }

    /// <summary>
    /// Maps a ProtoType to a display string and a byte code, 0x00 to 0x05 for the six listed cases,
    /// so a selection list can show text and store the code.
    /// </summary>
    public class PstnProtocolType
    {
        string type;
        byte value;
        ProtoType protocol;

        public byte Value
        {
            get { return value; }
        }

        public ProtoType ProtocolType
        {
            get { return protocol; }
        }

        public PstnProtocolType(ProtoType protocolType)
        {
            this.protocol = protocolType;

            // A ProtoType value not listed below leaves type null and value 0, so ToString returns
            // null and Value equals the Contact ID code.
            switch (protocolType)
            {
                case ProtoType.ContactID:
                    type = "Contact ID";
                    value = 0x00;
                    break;
                case ProtoType.AdemcoFast:
                    type = "Ademco FAST";
                    value = 0x01;
                    break;
                case ProtoType.DTMF:
                    type = "DTMF";
                    value = 0x02;
                    break;
                case ProtoType.SIA:
                    type = "SIA";
                    value = 0x03;
                    break;
                case ProtoType.AutoCID:
                    type = "Auto CID";
                    value = 0x04;
                    break;
                case ProtoType.AutoSIA:
                    type = "Auto SIA";
                    value = 0x05;
                    break;
            }
        }

        public override string ToString()
        {
            return type;
        }
    }

    public class PSTN_DIALTONE_VOLUME : ByteParam
    {
        public PSTN_DIALTONE_VOLUME(byte iValue) : base(9, iValue)
        { }
    }

    public class PSTN_GSM_FAILURES : ByteParam
    {
        public PSTN_GSM_FAILURES(byte iValue) : base(10, iValue)
        { }
    }

    public class PSTN_PSTN_FAILURES : ByteParam
    {
        public PSTN_PSTN_FAILURES(byte iValue) : base(11, iValue)
        { }
    }

    /// <summary>
    /// The four route codes 0 to 3 are declared here only; PSTN_ROUTE_PRIORITY1 and
    /// PSTN_ROUTE_PRIORITY2 declare none of their own, so code filling those slots can use these
    /// constants.
    /// </summary>
    public class PSTN_ROUTE_PRIORITY0 : ByteParam
    {
        public const byte PSTN_ROUTE_SERVER = 0x00;
        public const byte PSTN_ROUTE_GSM = 0x01;
        public const byte PSTN_ROUTE_PSTN = 0x02;
        public const byte PSTN_ROUTE_NONE = 0x03;

        public PSTN_ROUTE_PRIORITY0(byte iValue) : base(12, iValue)
        { }
    }
    public class PSTN_ROUTE_PRIORITY1 : ByteParam
    {
        public PSTN_ROUTE_PRIORITY1(byte iValue) : base(13, iValue)
        { }
    }
    public class PSTN_ROUTE_PRIORITY2 : ByteParam
    {
        public PSTN_ROUTE_PRIORITY2(byte iValue) : base(14, iValue)
        { }
    }

    public class LXGATE_OPTIONS : ByteParam
    {
        public const byte LXGATE_CALLBACK_ENABLE = (1 << 0);
        public const byte LXGATE_ALLOW_ALL_ENABLE = (1 << 1);

        /// <summary>
        /// Index 17 means byte 17 of the BYTE table; no class here uses indexes 15 and 16, so
        /// nothing in this code writes those two bytes.
        /// </summary>
        public LXGATE_OPTIONS(byte iValue) : base(17, iValue)
        { }
    }
}
