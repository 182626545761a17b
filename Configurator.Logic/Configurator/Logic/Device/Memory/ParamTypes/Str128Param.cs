/*
 * Keeps a string parameter as a 128-byte buffer from Functions.ConvertStringToBytes. Get decodes
 * the same 128 bytes from offset 0, and Set replaces the whole buffer.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class Str128Param : Param
    {
        public Str128Param(int iIndex, string oValue)
            : base(ParamType.STR128, ParamLength.STR128, iIndex, Functions.ConvertStringToBytes(oValue, 128))
        {
        }

        public void Set(string strValue)
        {
            Value = Functions.ConvertStringToBytes(strValue, 128);
        }

        public string Get()
        {
            return Functions.ConvertBytesToString(Value, 128, 0);
        }

        public override void Get(ref string value)
        {
            value = Get();
        }
    }
}
