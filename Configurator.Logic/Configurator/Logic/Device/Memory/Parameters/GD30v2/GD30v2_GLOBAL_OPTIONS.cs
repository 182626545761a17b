/*
 * Exposes single bits of the DWordParam at index 33 as bool properties. Each getter masks the
 * current value returned by Get. Each setter reads the value, changes one bit and writes it back
 * through Set, so all other bits are kept. The public MSK_ fields repeat eight of the masks, but
 * the properties use their own literals.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_GLOBAL_OPTIONS : DWordParam
    {
        /// <summary>
        /// These fields are static and writable, and no property reads them, so changing one
        /// affects only code that uses the field.
        /// </summary>
        public static uint MSK_UDP               = 0x00000002;
        public static uint MSK_SMSLIMIT_EVENTS   = 0x00000004;
        public static uint MSK_SMSLIMIT_TEST     = 0x00000008;
        public static uint MSK_SMSLIMIT_USER     = 0x00000010;
        public static uint MSK_SMSLIMIT_CMD      = 0x00000020;
        public static uint MSK_GPRS_MODE         = 0x00000040;
        public static uint MSK_CONNECT_NEXT      = 0x00000080;
        public static uint MSK_FAST_SMS          = 0x00000100;

        public GD30V2_GLOBAL_OPTIONS(uint value) : base(33, value) { }
        /// <summary>
        /// True only when every bit of mask is set; for the single-bit masks used here, that is a
        /// plain bit test.
        /// </summary>
        private bool getMask(uint mask) { return (Get() & mask) == mask; }
        /// <summary>
        /// Read-modify-write: starting from 0x42, clearing 0x02 gives 0x40, and setting 0x100 gives
        /// 0x142.
        /// </summary>
        private void setMask(uint mask, bool value)
        {
            if (value) Set(Get() | mask);
            else Set(Get() & ~mask);
        }
        public bool UDP               { get { return getMask(0x00000002); } set { setMask(0x00000002, value); } }
        public bool SMSLIMIT_EVENTS   { get { return getMask(0x00000004); } set { setMask(0x00000004, value); } }
        public bool SMSLIMIT_TEST     { get { return getMask(0x00000008); } set { setMask(0x00000008, value); } }
        public bool SMSLIMIT_USER     { get { return getMask(0x00000010); } set { setMask(0x00000010, value); } }
        public bool SMSLIMIT_CMD      { get { return getMask(0x00000020); } set { setMask(0x00000020, value); } }
        public bool GPRSMODE          { get { return getMask(0x00000040); } set { setMask(0x00000040, value); } }
        public bool CONNECT_NEXT      { get { return getMask(0x00000080); } set { setMask(0x00000080, value); } }
        public bool FAST_SMS          { get { return getMask(0x00000100); } set { setMask(0x00000100, value); } }
        public bool USE_FIFO          { get { return getMask(0x00000200); } set { setMask(0x00000200, value); } }
        public bool DUAL_VOICE        { get { return getMask(0x00000400); } set { setMask(0x00000400, value); } }
        public bool PROG_MODULE_ENABLE { get { return getMask(0x00010000); } set { setMask(0x00010000, value); } }
    }
}
