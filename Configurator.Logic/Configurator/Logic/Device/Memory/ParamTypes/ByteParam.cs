/*
 * Holds a one-byte parameter whose Value is a single-element array; Set swaps in a new array
 * rather than writing into the old one.
 */
namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class ByteParam : Param
    {
        public ByteParam(int iIndex, byte oValue)
            : base(ParamType.BYTE, ParamLength.BYTE, iIndex, new[] { oValue })
        {
        }

        public void Set(byte newValue)
        {
            Value = new[] { newValue };
        }

        public byte Get()
        {
            return Value[0];
        }

        /// <summary>
        /// Lets code holding a plain Param read the byte through the ref overload.
        /// </summary>
        public override void Get(ref byte value)
        {
            value = Get();
        }
    }
}
