/*
 * Word-sized CID parameters: an activity bit field at index 2 and three identifiers at indexes 3,
 * 4 and 5.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_CID_ACTIVE : WordParam
    {
        /// <summary>
        /// Flag bits of the index 2 word, combined by OR; e.g. Cid0Mask with EventsLogicMask gives
        /// 0x0005.
        /// </summary>
        public static readonly ushort Cid0Mask = 0x0001;
        public static readonly ushort SubsystemsMask = 0x0002;
        public static readonly ushort EventsLogicMask = 0x0004;

        public CPX_CID_ACTIVE(ushort iValue) : base(2, iValue)
        {
        }
    }

    public class CPX_CID_MAIN_ID : WordParam
    {
        public CPX_CID_MAIN_ID(ushort iValue) : base(3, iValue)
        {
        }
    }

    public class CPX_CID_ID_1 : WordParam
    {
        public CPX_CID_ID_1(ushort iValue) : base(4, iValue)
        {
        }
    }

    public class CPX_CID_ID_2 : WordParam
    {
        public CPX_CID_ID_2(ushort iValue) : base(5, iValue)
        {
        }
    }
}
