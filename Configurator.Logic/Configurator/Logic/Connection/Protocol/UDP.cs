using Configurator.Logic.Connection.Protocol;

namespace Configurator.Logic.Connection.Protocol
{
    /// <summary>
    /// Represents Basic UDP
    /// </summary>
    class UDP : IProtocol
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UDP()
        {
        }
    }
}
