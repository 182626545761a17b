/*
 * Byte parameter at an index the caller chooses, with named values 0 to 3 for unused, main, backup
 * and emergency.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_CHANNEL_PRIORITY : ByteParam
    {
        public const byte UNUSED = 0x00;
        public const byte MAIN = 0x01;
        public const byte BACKUP = 0x02;
        public const byte EMERGENCY = 0x03;
    
        public EPX_CHANNEL_PRIORITY(int index, byte bValue) : base(index, bValue) { }
    }
}
