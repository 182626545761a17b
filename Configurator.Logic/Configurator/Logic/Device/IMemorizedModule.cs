using Configurator.Logic.Device.Memory;

namespace Configurator.Logic.Device
{
    /// <summary>
    /// Interface for memory mapped modules.
    /// </summary>
    public interface IMemorizedModule
    {
        /// <summary>
        /// Saves module to memory element.
        /// </summary>
        /// <param name="memory">Memory map element to be associated.</param>
        void SaveModuleToMemory(MemoryMap memory);

        /// <summary>
        /// Loads memory elemnet from module.
        /// </summary>
        /// <param name="memory">Memory to be loaded.</param>
        void LoadMemoryToModule(MemoryMap memory);
    }
}
