using Configurator.Logic.Connection.Protocol;

namespace Configurator.Logic.Connection.Protocol
{
    /// <summary>
    /// Represents Cellular Data
    /// </summary>
    class CSD : IProtocol
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSD()
        {
        }
    }
}
