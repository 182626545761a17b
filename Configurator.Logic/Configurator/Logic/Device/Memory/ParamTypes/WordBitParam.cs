/*
 * Exposes one flag inside a 16-bit parameter. The mask picks the bits; Set clears or sets them and
 * keeps the rest, and Get is true when any masked bit is on.
 */
using System;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class WordBitParam : WordParam
    {
        public WordBitParam(int iIndex, ushort mask, bool oValue = false)
            : base(iIndex, 0)
        {
            Mask = Functions.ConvertWordToBytes(mask);
            Set(oValue);
        }

        public void Set(bool boolValue)
        {
            ushort val = base.Get();
            ushort mask = Functions.ConvertBytesToWord(Mask);
            // The cast is needed because ~mask widens to int. Example: value 0x00F0 with mask
            // 0x0010 becomes 0x00E0 for false.
            val = (ushort)((val & ~mask) | ((boolValue ? mask : 0)));
            base.Set(val);
        }

        public new bool Get()
        {
            ushort val = base.Get();
            UInt32 mask = Functions.ConvertBytesToWord(Mask);
            return ((val & mask) != 0);
        }

        public override void Get(ref bool value)
        {
            value = Get();
        }
    }
}
