/*
 * Stores a 16-bit parameter as the bytes from Functions.ConvertWordToBytes and reads them back
 * with ConvertBytesToWord, so the byte order follows those helpers. Set replaces Value with a new
 * array.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class WordParam : Param
    {
        public WordParam(int iIndex, ushort oValue) :
            base(ParamType.WORD, ParamLength.WORD, iIndex, Functions.ConvertWordToBytes(oValue))
        {
        }

        public void Set(ushort usValue)
        {
            Value = Functions.ConvertWordToBytes(usValue);
        }

        public ushort Get()
        {
            return Functions.ConvertBytesToWord(Value);
        }

        public override void Get(ref ushort value)
        {
            value = Get();
        }
    }
}
