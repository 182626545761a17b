/*
 * Keeps a string parameter as an 8-byte buffer from Functions.ConvertStringToBytes. Get decodes
 * those 8 bytes from offset 0, and Set replaces the whole buffer.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class Str8Param : Param
    {
        public Str8Param(int iIndex, string oValue) :
            base(ParamType.STR8, ParamLength.STR8, iIndex, Functions.ConvertStringToBytes(oValue, 8))
        {
        }

        public void Set(string strValue)
        {
            Value = Functions.ConvertStringToBytes(strValue, 8);
        }

        public string Get()
        {
            return Functions.ConvertBytesToString(Value, 8, 0);
        }

        public override void Get(ref string value)
        {
            value = Get();
        }
    }
}
