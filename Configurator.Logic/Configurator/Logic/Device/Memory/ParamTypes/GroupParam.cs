using System.Collections.Generic;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    /// <summary>
    /// Holds a list of params treated as one unit; the constructor copies the given list.
    /// </summary>
    public class GroupParam : Param
    {
        public List<Param> ParamsList;

        public GroupParam()
        {
            ParamsList = new List<Param>();
        }

        public GroupParam(List<Param> paramsList)
        {
            ParamsList = new List<Param>(paramsList);
        }

        /// <summary>
        /// Returns a string representing this object's params signature, for caching / lookup.
        /// REMARK: The string contains the order of the params.
        /// </summary>
        public override string GetSignature()
        {
            var signatures = new List<string>();

            foreach (Param param in ParamsList)
            {
                signatures.Add(param.GetSignature());
            }

            return string.Join("|", signatures);
        }
    }
}
