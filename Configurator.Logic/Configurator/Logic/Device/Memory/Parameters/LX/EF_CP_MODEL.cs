/*
 * Word parameter at index 4 that packs two bytes: 0x1203 masks to 0x1200 for PROD and to 0x03 for
 * MODEL.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_CP_MODEL : WordParam
    {
        public EF_CP_MODEL(ushort usValue = 0) : base(4, usValue) { }

        public static ushort EF_CP_MODEL_MSK_PROD = 0xFF00;
        public static ushort EF_CP_MODEL_MSK_MODEL = 0x00FF;
    }
}
