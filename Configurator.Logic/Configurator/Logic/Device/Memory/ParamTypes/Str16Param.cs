/*
 * Keeps a string parameter as a 16-byte buffer from Functions.ConvertStringToBytes. Get decodes
 * those 16 bytes starting at offset 0, and Set replaces the whole buffer.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class Str16Param : Param
    {
        public Str16Param(int iIndex, string oValue)
            : base(ParamType.STR16, ParamLength.STR16, iIndex, Functions.ConvertStringToBytes(oValue, 16))
        {
        }

        public void Set(string strValue)
        {
            Value = Functions.ConvertStringToBytes(strValue, 16);
        }

        public string Get()
        {
            return Functions.ConvertBytesToString(Value, 16, 0);
        }

        public override void Get(ref string value)
        {
            value = Get();
        }
    }
}
