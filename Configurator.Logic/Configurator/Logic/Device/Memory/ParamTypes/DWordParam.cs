/*
 * Stores a 32-bit parameter as the bytes from Functions.ConvertDWordToBytes and reads them back
 * with ConvertBytesToDWord, so the byte order is whatever those helpers use. Set replaces Value
 * with a new array.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class DWordParam : Param
    {
        public DWordParam(int iIndex, uint oValue = 0)
            : base(ParamType.DWORD, ParamLength.DWORD, iIndex, Functions.ConvertDWordToBytes(oValue))
        {
        }

        public void Set(uint uintValue)
        {
            Value = Functions.ConvertDWordToBytes(uintValue);
        }

        public uint Get()
        {
            return Functions.ConvertBytesToDWord(Value);
        }

        public override void Get(ref uint value)
        {
            value = Get();
        }
    }
}
