using Configurator.Logic.Connection.Protocol;

namespace Configurator.Logic.Connection.Protocol
{
    /// <summary>
    /// Represents Basic TCP/IP
    /// </summary>
    class TCP : IProtocol
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TCP()
        {
        }
    }
}
