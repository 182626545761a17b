/*
 * A byte-array list for the PREFIX_TABLE element. The constructor passes the prefix count and
 * element index to ByteArraysListParam, which does all the work.
 */
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PREFIX_TABLE: ByteArraysListParam
    {
        public PREFIX_TABLE(ushort usNrOfPrefixes): base(usNrOfPrefixes, (int)LxElementIndex.PREFIX_TABLE )
        {
        }
    }
}
