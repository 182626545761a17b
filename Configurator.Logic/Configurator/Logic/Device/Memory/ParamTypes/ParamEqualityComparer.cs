using System.Collections.Generic;
using System.Linq;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    /// <summary>
    /// Compares type, index and mask; Mask is compared by contents, so equal masks in different
    /// arrays are equal.
    /// </summary>
    public class ParamEqualityComparer : IEqualityComparer<Param>
    {
        public bool Equals(Param x, Param y)
        {
            return x.Type == y.Type && x.Index == y.Index
                && (x.Mask == y.Mask || (x.Mask != null && y.Mask != null && x.Mask.SequenceEqual(y.Mask)));
        }
        public int GetHashCode(Param p)
        {
            // Hash comes from the signature, which compares mask contents, so it matches every
            // pair Equals accepts.
            return p.GetSignature().GetHashCode();
        }
    }
}
