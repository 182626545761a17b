/*
 * Base class for memory-map parameters. Each parameter carries a type, a length kind, an index,
 * its raw bytes in Value and an optional Mask, which the bit subclasses set. Typed subclasses
 * override the matching ref Get overload; every other overload leaves the argument unchanged.
 * AfterGet and BeforeSet are hooks that return true by default.
 */
namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public abstract class Param
    {
        public ParamType Type;
        public ParamLength Length;
        public int Index;
        public byte[] Value;
        /// <summary>
        /// Null unless a bit subclass sets it; GetSignature writes "n" in its place.
        /// </summary>
        public byte[] Mask;

        public Param()
        {
        }

        public Param(ParamType iType, ParamLength iLength, int iIndex, byte[] oValue)
        {
            Type = iType;
            Length = iLength;
            Index = iIndex;
            Value = oValue;
            Mask = null;
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public virtual void Get(ref string value)
        {
        }

        public virtual void Get(ref uint value)
        {
        }

        public virtual void Get(ref ushort value)
        {
        }

        public virtual void Get(ref byte value)
        {
        }

        public virtual void Get(ref bool value)
        {
        }

		public virtual bool AfterGet(MemoryMap memory, IDeviceModel deviceModel = null)
		{
			return true;
		}

        public virtual bool BeforeSet(MemoryMap memory, IDeviceModel deviceModel = null)
        {
            return true;
        }

        /// <summary>
        /// Returns a string representing this object's signature, for caching / lookup.
        /// </summary>
        public virtual string GetSignature()
        {
            // Example: type value 2, index 5 and mask bytes 00 00 00 04 give "2_5_00000004"; with
            // no mask the result is "2_5_n".
            string signature = ((int)(this.Type)).ToString() + "_" + this.Index.ToString() + "_";

            if (this.Mask == null)
            {
                signature += "n";
            }
            else
            {
                for (int i = 0; i < this.Mask.Length; i++ )
                {
                    signature += this.Mask[i].ToString("X2");
                }
            }

            return signature;
        }
    }
}
