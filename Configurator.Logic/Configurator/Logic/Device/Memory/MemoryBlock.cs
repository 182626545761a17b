/*
 * Describes an inclusive span of indexes: StartIndex 10 and EndIndex 19 give a Size of 10.
 */
using System;

namespace Configurator.Logic.Device.Memory
{
    public class MemoryBlock
    {
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public int Size { get { return EndIndex - StartIndex + 1; } }
    }
}
