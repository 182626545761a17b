/*
 * Stores a string parameter as bytes through Common.ConvertStringToBytes with length 256, both at
 * construction and in Set. Get turns the stored bytes back into text with the same length.
 */
using Configurator.Logic.Device.Memory;

namespace Memory
{

    public class Str256Param : Param
    {
        public Str256Param(int iIndex, string oValue) :
            base(ParamType.STR256, ParamLength.STR256, iIndex, Common.ConvertStringToBytes(oValue, 256))
        {
        }
        public void Set(string strValue)
        {
            Value = Common.ConvertStringToBytes(strValue, 256);
        }
        public string Get()
        {
            return Common.ConvertBytesToString(Value, 256);
        }
    }

}
