/*
 * Keeps a string parameter as a 256-byte buffer from Functions.ConvertStringToBytes. Get decodes
 * the same 256 bytes from offset 0, and Set swaps in a freshly converted buffer.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class Str256Param : Param
    {
        public Str256Param(int iIndex, string oValue)
            : base(ParamType.STR256, ParamLength.STR256, iIndex, Functions.ConvertStringToBytes(oValue, 256))
        {
        }

        public void Set(string strValue)
        {
            Value = Functions.ConvertStringToBytes(strValue, 256);
        }

        public string Get()
        {
            return Functions.ConvertBytesToString(Value, 256, 0);
        }

        public override void Get(ref string value)
        {
            value = Get();
        }
    }
}
