using System.Collections.Generic;

namespace Configurator.Logic.Device
{
    /// <summary>
    /// Interface for serializable modules.
    /// </summary>
    public interface ISerializableModule
    {
        /// <summary>
        /// Converts module from data collection.
        /// </summary>
        /// <param name="data">Data to convert module from.</param>
        void Deserialize(IEnumerable<byte> data);

        /// <summary>
        /// Converts module to data collection.
        /// </summary>
        /// <returns>Returns collection of data.</returns>
        IEnumerable<byte> Serialize();
    }
}
