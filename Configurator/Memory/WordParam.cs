/*
 * A WORD slot: the ushort is converted to Value through Common.ConvertWordToBytes and read back
 * with ConvertBytesToWord.
 */
using System;
using Configurator.Logic.Device.Memory;

namespace Memory
{
    public class WordParam : Param
    {
        public WordParam(int iIndex, ushort oValue) : base(ParamType.WORD, ParamLength.WORD, iIndex, Common.ConvertWordToBytes(oValue))
        { }
        public void Set(ushort usValue)
        {
            this.Value = Common.ConvertWordToBytes(usValue);
        }

        public ushort Get()
        {
            return Common.ConvertBytesToWord(this.Value);
        }
    }
}
