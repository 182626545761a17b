/*
 * Stores a string parameter as bytes through Common.ConvertStringToBytes with length 128, both at
 * construction and in Set. Get turns the stored bytes back into text with the same length.
 */
using Configurator.Logic.Device.Memory;

namespace Memory
{

    public class Str128Param : Param
    {
        public Str128Param(int iIndex, string oValue) :
            base(ParamType.STR128, ParamLength.STR128, iIndex, Common.ConvertStringToBytes(oValue, 128))
        {
        }
        public void Set(string strValue)
        {
            Value = Common.ConvertStringToBytes(strValue, 128);
        }
        public string Get()
        {
            return Common.ConvertBytesToString(Value, 128);
        }
    }

}
