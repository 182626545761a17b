/*
 * Declares PSTN byte settings at indices 6 to 14, plus PstnProtocolType, which pairs a ProtoType
 * with display text and a byte code. Route constants 0 to 3 are defined only on
 * PSTN_ROUTE_PRIORITY0, although all three route priority types are ByteParam values.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PSTN_EXT_LEVEL : ByteParam
    {
        public PSTN_EXT_LEVEL(byte bValue) : base(6, bValue) { }
    }

    /// <summary>
    /// ToString gives the text, Value gives the code and ProtocolType gives the enum passed in.
    /// None of these change after construction.
    /// </summary>
    public class PstnProtocolType
    {
        public byte Value { get { return value; } }
        public ProtoType ProtocolType { get { return protocol; } }

        private string type;
        private byte value;
        private ProtoType protocol;

        public PstnProtocolType(ProtoType protocolType)
        {
            protocol = protocolType;
            // Codes run from 0 to 5 in case order, so AutoSIA maps to 5. An enum value outside
            // these cases leaves type null and value 0, so ToString returns null and Value equals
            // the ContactID code.
            switch (protocolType)
            {
                case ProtoType.ContactID: type = "Contact ID"; value = 0; break;
                case ProtoType.AdemcoFast: type = "Ademco FAST"; value = 1; break;
                case ProtoType.DTMF: type = "DTMF"; value = 2; break;
                case ProtoType.SIA: type = "SIA"; value = 3; break;
                case ProtoType.AutoCID: type = "Auto CID"; value = 4; break;
                case ProtoType.AutoSIA: type = "Auto SIA"; value = 5; break;
            }
        }
        public override string ToString()
        {
            return type;
        }
    }
    public class PSTN_PROTOCOL0 : ByteParam
    {
        public PSTN_PROTOCOL0(byte bValue) : base(7, bValue) { }
    }

    public class PSTN_PROTOCOL1 : ByteParam
    {
        public PSTN_PROTOCOL1(byte bValue) : base(8, bValue) { }
    }

    public class PSTN_DIALTONE_VOLUME : ByteParam
    {
        public PSTN_DIALTONE_VOLUME(byte iValue) : base(9, iValue) { }
    }

    public class PSTN_GSM_FAILURES : ByteParam
    {
        public PSTN_GSM_FAILURES(byte iValue) : base(10, iValue) { }
    }

    public class PSTN_PSTN_FAILURES : ByteParam
    {
        public PSTN_PSTN_FAILURES(byte iValue) : base(11, iValue) { }
    }

    public class PSTN_ROUTE_PRIORITY0 : ByteParam
    {
        public const byte PSTN_ROUTE_SERVER = 0x0;
        public const byte PSTN_ROUTE_GSM = 0x1;
        public const byte PSTN_ROUTE_PSTN = 0x2;
        public const byte PSTN_ROUTE_NONE = 0x3;

        public PSTN_ROUTE_PRIORITY0(byte iValue) : base(12, iValue) { }
    }

    public class PSTN_ROUTE_PRIORITY1 : ByteParam
    {
        public PSTN_ROUTE_PRIORITY1(byte iValue) : base(13, iValue) { }
    }

    public class PSTN_ROUTE_PRIORITY2 : ByteParam
    {
        public PSTN_ROUTE_PRIORITY2(byte iValue) : base(14, iValue) { }
    }
}
