/*
 * Byte-sized GD30 settings. Phone modes 0 through 8 sit at byte indexes 0 through 8, and the
 * confirmation key sits at 9.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30
{
    public class GD30_PHONE_MODE0 : ByteParam
    {
        /// <summary>
        /// Bit masks for a phone-mode byte; 0x03 enables both voice call and SMS.
        /// </summary>
        public const int PHONE_MODE_MSK_VOICECALL = 0x01;
        public const int PHONE_MODE_MSK_SMS = 0x02;

        public GD30_PHONE_MODE0(byte value)
            : base(0, value)
        {
        }
    }

    public class GD30_PHONE_MODE1 : ByteParam
    {
        public GD30_PHONE_MODE1(byte value)
            : base(1, value)
        {
        }
    }

    public class GD30_PHONE_MODE2 : ByteParam
    {
        public GD30_PHONE_MODE2(byte value)
            : base(2, value)
        {
        }
    }

    public class GD30_PHONE_MODE3 : ByteParam
    {
        public GD30_PHONE_MODE3(byte value)
            : base(3, value)
        {
        }
    }

    public class GD30_PHONE_MODE4 : ByteParam
    {
        public GD30_PHONE_MODE4(byte value)
            : base(4, value)
        {
        }
    }

    public class GD30_PHONE_MODE5 : ByteParam
    {
        public GD30_PHONE_MODE5(byte value)
            : base(5, value)
        {
        }
    }

    public class GD30_PHONE_MODE6 : ByteParam
    {
        public GD30_PHONE_MODE6(byte value)
            : base(6, value)
        {
        }
    }

    public class GD30_PHONE_MODE7 : ByteParam
    {
        public GD30_PHONE_MODE7(byte value)
            : base(7, value)
        {
        }
    }

    public class GD30_PHONE_MODE8 : ByteParam
    {
        public GD30_PHONE_MODE8(byte value)
            : base(8, value)
        {
        }
    }

    /// <summary>
    /// GD30V2_DTMF_CONFIRMATION_KEY also uses byte index 9.
    /// </summary>
    public class GD30_CONFIRMATION_KEY : ByteParam
    {
        public GD30_CONFIRMATION_KEY(byte value)
            : base(9, value)
        {
        }
    }
}
