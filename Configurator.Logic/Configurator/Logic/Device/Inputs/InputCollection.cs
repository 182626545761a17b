/*
 * Holds a device's inputs as a list and moves them to and from a MemoryMap by calling each input's
 * load or save method in list order.
 */
using System.Collections.Generic;
using Configurator.Logic.Device.Memory;
namespace Configurator.Logic.Device.Inputs
{
    public class InputCollection : System.Collections.Generic.List<IInput>, IMemorizedModule
    {
        public InputCollection()
        {            
        }

        public void LoadMemoryToModule(MemoryMap memory)
        {
            foreach (IInput input in this)
            {
                input.LoadMemoryToModule(memory);
            }
        }

        public void SaveModuleToMemory(MemoryMap memory)
        {
            foreach (IInput input in this)
            {
                input.SaveModuleToMemory(memory);
            }
        }
    }
}
