/*
 * Word parameter at index 5, zero by default, with enable (bit 0) and remote-arm (bit 1) masks.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_CP_CONFIG : WordParam
    {
        public EF_CP_CONFIG(ushort usValue = 0) : base(INDEX, usValue) { }

        /// <summary>
        /// Hides the base INDEX; the constructor passes this class's value of 5.
        /// </summary>
        new public static ushort INDEX = 5;

        public static ushort EF_SC_CONFIG_MSK_ENABLE = 0x0001;
        public static ushort EF_SC_CONFIG_MSK_REMOTE_ARM = 0x0002;
    }
}
