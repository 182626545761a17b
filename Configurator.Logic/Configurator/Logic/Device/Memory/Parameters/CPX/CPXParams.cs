/*
 * Defines CPX string parameters, each passing a fixed index to a base class for strings of width
 * 8, 16, 32 or 64. Classes with several instances add nr to a base index and give the number of
 * instances in COUNT, so that consecutive instances fill a run of slots. With nr counted from 0,
 * the 16-wide table runs from 14 to 31 without gaps (allowed numbers 14–18, version 19, part types
 * 20–21, SMS numbers 22–31).
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CSD_ALLOWED_NUMBER : Str16Param
    {
        public const int COUNT = 5;
        public CPX_CSD_ALLOWED_NUMBER(int nr, string val = "")
            : base((14 + nr), val)
        {

        }
    }

	/// <summary>
	/// Slot 19 lies directly after the five allowed numbers at 14 to 18.
	/// </summary>
	public class CPX_CONFIGURATOR_VERSION : Str16Param
    {
	    public CPX_CONFIGURATOR_VERSION(string val)
            : base(19, val)
        {

        }
    }

    public class CPX_PART_TYPE : Str16Param
    {
        public const int COUNT = 2;
        public CPX_PART_TYPE(int nr, string val)
            : base((20 + nr), val)
        {

        }
    }

    public class CPX_USERS_SMS_TEL_NUMBERS : Str16Param
    {
        public const int COUNT = 10;
        public CPX_USERS_SMS_TEL_NUMBERS(int nr, string val)
            : base(22 + nr, val)
        {
        }
    }

    public class CPX_APN : Str32Param
    {
        public CPX_APN(string val)
            : base(0, val)
        {

        }
    }
    public class CPX_UN : Str32Param
    {
        public CPX_UN(string val)
            : base(1, val)
        {

        }
    }

    public class CPX_PW : Str32Param
    {
        public CPX_PW(string val)
            : base(2, val)
        {

        }
    }

    public class CPX_SERVER : Str32Param
    {
        public CPX_SERVER(string val = "")
            : base(3, val)
        {

        }
    }
    public class CPX_SERVER_SECONDARY0 : Str32Param
    {
        public CPX_SERVER_SECONDARY0(string val = "")
            : base(4, val)
        {

        }
    }

    /// <summary>
    /// With nr counted from 0, the 32 SMS types take the 32-wide slots 5 to 36.
    /// </summary>
    public class CPX_SMS_TYPE : Str32Param
    {
        public const int COUNT = 32;
        public CPX_SMS_TYPE(int nr, string val)
            : base(5 + nr, val)
        {

        }
    }

    public class CPX_OUTPUT_NAME : Str32Param
    {
        /// <summary>
        /// The two runs of slots used for output names are 38–40 and 85–87. C# instance field
        /// initializers run before the base constructor, so this array is ready when the
        /// constructor body uses it.
        /// </summary>
        private readonly MemoryBlock[] MemoryBlocks = new[] { 
            new MemoryBlock()
            {
                StartIndex = 38,
                EndIndex   = 40
            },
            new MemoryBlock()
            {
                StartIndex = 85,
                EndIndex   = 87
            }
        };

        /// <summary>
        /// The base receives -1, and Index is then replaced by the slot that
        /// Functions.GetIndexInMemoryBlock computes from nr and the two blocks.
        /// </summary>
        public CPX_OUTPUT_NAME(int nr, string val)
            : base(-1, val)
        {
            Index = Functions.GetIndexInMemoryBlock(MemoryBlocks, nr);
        }
    }

    public class CPX_USER_NAME : Str32Param
    {
        public const int COUNT = 10;
        /// <summary>
        /// With nr counted from 0, the ten user names take slots 41 to 50, ending just before the
        /// system name at 51.
        /// </summary>
        public CPX_USER_NAME(int nr, string val)
            : base((41 + nr), val)
        {
        }
    }

    public class CPX_SYSTEM_NAME : Str32Param
    {
        public CPX_SYSTEM_NAME(string val)
            : base(51, val)
        {

        }
    }

    public class CPX_INPUT_NAME : Str32Param
    {
        public const int COUNT = 32;
        /// <summary>
        /// With nr counted from 0, the 32 input names take slots 52 to 83.
        /// </summary>
        public CPX_INPUT_NAME(int nr, string val = "")
            : base(52 + nr, val)
        {

        }
    }

    public class CPX_GPRS_KEY : Str64Param
    {
        public CPX_GPRS_KEY(string val)
            : base(0, val)
        {

        }
    }

    public class CPX_SMS_KEY : Str64Param
    {
        public CPX_SMS_KEY(string val)
            : base(1, val)
        {

        }
    }
    public class CPX_SERVICE_CODE : Str8Param
    {
        public CPX_SERVICE_CODE(string val = "")
            : base(0, val)
        {

        }
    }
    public class CPX_INSTALLER_CODE : Str8Param
    {
        public CPX_INSTALLER_CODE(string val = "")
            : base(1, val)
        {

        }
    }

    public class CPX_USER_CODE : Str8Param
    {
        /// <summary>
        /// nr counts from 1 here: nr 1 maps to slot 2, and nr 9 maps to slot 10, the last free slot
        /// before the port number at 11.
        /// </summary>
        public CPX_USER_CODE(int nr, string val)
            : base((2 + (nr - 1)), val)
        {

        }
    }

    public class CPX_PORT_NUMBER : Str8Param
    {
        public CPX_PORT_NUMBER(string val)
            : base(11, val)
        {

        }
    }

    public class CPX_PORT_NUMBER_SECONDARY0 : Str8Param
    {
        public CPX_PORT_NUMBER_SECONDARY0(string val)
            : base(12, val)
        {

        }
    }

    public class CPX_TEST_VP : Str8Param
    {
        public CPX_TEST_VP(string val)
            : base(13, val)
        {

        }
    }

    public class CPX_EVENT_VP : Str8Param
    {
        public CPX_EVENT_VP(string val)
            : base(14, val)
        {

        }
    }

    public class CPX_USER_VP : Str8Param
    {
        public CPX_USER_VP(string val)
            : base(15, val)
        {

        }
    }

    public class CPX_RESPONSE_VP : Str8Param
    {
        public CPX_RESPONSE_VP(string val)
            : base(16, val)
        {

        }
    }
}
