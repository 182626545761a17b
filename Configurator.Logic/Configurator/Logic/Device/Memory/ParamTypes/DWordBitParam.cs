/*
 * Exposes one flag inside a 32-bit parameter. The mask selects the bits; Set clears or sets them
 * while keeping every other bit, and Get is true when any masked bit is on.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class DWordBitParam : DWordParam
    {
        /// <summary>
        /// Starts from 0, then applies oValue through the mask.
        /// </summary>
        public DWordBitParam(int iIndex, uint mask, bool oValue = false)
            : base(iIndex, 0)
        {
            Mask = Functions.ConvertDWordToBytes(mask);
            Set(oValue);
        }

        public void Set(bool boolValue)
        {
            uint val = base.Get();
            uint mask = Functions.ConvertBytesToDWord(Mask);
            // Example: value 0x0F with mask 0x04 becomes 0x0B for false and stays 0x0F for true.
            val = (val & ~mask) | (uint)(boolValue ? mask : 0);
            base.Set(val);
        }

        public new bool Get()
        {
            uint val = base.Get();
            uint mask = Functions.ConvertBytesToDWord(Mask);
            return ((val & mask) != 0);
        }

        public override void Get(ref bool value)
        {
            value = Get();
        }
    }
}
