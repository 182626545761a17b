/*
 * GD30 16-byte string settings. Phone numbers 0 through 8 sit at indexes 0 through 8, the test
 * phone number at 9 and the long PIN code at 10. Each class only fixes its index; conversion and
 * length come from Str16Param.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30
{
    public class GD30_PHONE_NUMBER0 : Str16Param
    {

        public GD30_PHONE_NUMBER0(string value)
            : base(0, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER1 : Str16Param
    {
        public GD30_PHONE_NUMBER1(string value)
            : base(1, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER2 : Str16Param
    {
        public GD30_PHONE_NUMBER2(string value)
            : base(2, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER3 : Str16Param
    {
        public GD30_PHONE_NUMBER3(string value)
            : base(3, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER4 : Str16Param
    {
        public GD30_PHONE_NUMBER4(string value)
            : base(4, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER5 : Str16Param
    {
        public GD30_PHONE_NUMBER5(string value)
            : base(5, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER6 : Str16Param
    {
        public GD30_PHONE_NUMBER6(string value)
            : base(6, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER7 : Str16Param
    {
        public GD30_PHONE_NUMBER7(string value)
            : base(7, value)
        {
        }
    }

    public class GD30_PHONE_NUMBER8 : Str16Param
    {
        public GD30_PHONE_NUMBER8(string value)
            : base(8, value)
        {
        }
    }

    /// <summary>
    /// Index 9 comes right after the last numbered phone at 8.
    /// </summary>
    public class GD30_TEST_PHONE_NUMBER : Str16Param
    {
        public GD30_TEST_PHONE_NUMBER(string value)
            : base(9, value)
        {
        }
    }

    /// <summary>
    /// Also a 16-byte string, so a PIN longer than that buffer goes through ConvertStringToBytes
    /// with 16 as its size.
    /// </summary>
    public class GD30_PIN_CODE_LONG : Str16Param
    {
        public GD30_PIN_CODE_LONG(string value)
            : base(10, value)
        {
        }
    }
}
