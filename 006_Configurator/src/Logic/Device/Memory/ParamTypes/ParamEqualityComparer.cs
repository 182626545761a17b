using System.Collections.Generic;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    /// <summary>
    /// Compares type, index and mask; Mask is compared by reference, so equal masks in different
    /// arrays are not equal.
    /// </summary>
    public class ParamEqualityComparer : IEqualityComparer<Param>
    {
        public bool Equals(Param x, Param y)
        {
            return x.Type == y.Type && x.Index == y.Index && x.Mask == y.Mask;
        }
        public int GetHashCode(Param p)
        {
            // Hash comes from the signature, which compares mask contents, so it matches every
            // pair Equals accepts.
            return p.GetSignature().GetHashCode();
        }
    }
}
