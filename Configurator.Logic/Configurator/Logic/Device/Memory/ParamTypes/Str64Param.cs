/*
 * Keeps a string parameter as a 64-byte buffer from Functions.ConvertStringToBytes. Get decodes
 * the same 64 bytes from offset 0, and Set swaps in a freshly converted buffer.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class Str64Param : Param
    {
        public Str64Param(int iIndex, string oValue)
            : base(ParamType.STR64, ParamLength.STR64, iIndex, Functions.ConvertStringToBytes(oValue, 64))
        {
        }

        public void Set(string strValue)
        {
            Value = Functions.ConvertStringToBytes(strValue, 64);
        }

        public string Get()
        {
            return Functions.ConvertBytesToString(Value, 64, 0);
        }

        public override void Get(ref string value)
        {
            value = Get();
        }
    }
}
