/*
 * Holds a byte array with its len, an address, an updateFirst flag and ProgressPercent; it has no
 * behaviour.
 */
namespace Configurator.Logic.Connection.Snap
{
    public class DeviceResult
    {
        public byte[] array { get; set; }
        public int len { get; set; }
        public int address { get; set; }
        public bool updateFirst { get; set; }
        public int ProgressPercent { get; set; }
    }
}
