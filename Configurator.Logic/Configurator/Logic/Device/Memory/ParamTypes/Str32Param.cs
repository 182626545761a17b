/*
 * Keeps a string parameter as a 32-byte buffer from Functions.ConvertStringToBytes. Get decodes
 * those 32 bytes starting at offset 0, and Set replaces the whole buffer.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class Str32Param : Param
    {
        public Str32Param(int iIndex, string oValue)
            : base(ParamType.STR32, ParamLength.STR32, iIndex, Functions.ConvertStringToBytes(oValue, 32))
        {
        }

        public void Set(string strValue)
        {
            Value = Functions.ConvertStringToBytes(strValue, 32);
        }

        public string Get()
        {
            return Functions.ConvertBytesToString(Value, 32, 0);
        }

        public override void Get(ref string value)
        {
            value = Get();
        }
    }
}
