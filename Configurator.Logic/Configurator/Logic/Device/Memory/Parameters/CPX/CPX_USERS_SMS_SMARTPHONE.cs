using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    /// <summary>
    /// The parameter says if for each user can be selected in which
    /// clients are allowed to do actions using the SMS.
    /// 0x01 - communicator is allowed
    /// 0x02 - smartphone is allowed
    /// </summary>
    public class CPX_USERS_SMS_SMARTPHONE : ByteParam
    {
        /// <summary>
        /// Both bits share byte 60; keep the other bit when changing one.
        /// </summary>
        public const byte MSK_COOP_ENABLED = 0x01;
        public const byte MSK_CLIP_ENABLED = 0x02;

        /// <summary>
        /// Single fixed byte at 60 that covers all users.
        /// </summary>
        public CPX_USERS_SMS_SMARTPHONE(byte value) : base(60, value)
        {}
    }
}
