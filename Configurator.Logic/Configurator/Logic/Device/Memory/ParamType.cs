namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Parameter Types.
    /// </summary>
    public enum ParamType
    {
        /// <summary>
        /// Type codes run from 0 to 10 and pair by name with the members of ParamLength.
        /// </summary>
        BYTE = 0,
        WORD = 1,
        DWORD = 2,
        STR8 = 3,
        STR16 = 4,
        STR32 = 5,
        STR64 = 6,
        STR128 = 7,
        STR256 = 8,
        DTA = 9,
        /// <summary>
        /// NUMBER_TYPES equals the count of real types, so a new type goes before it and
        /// NUMBER_TYPES is raised by one.
        /// </summary>
        STR = 10,

        /// <summary>
        /// Should always be last.
        /// </summary>
        NUMBER_TYPES = 11
    }
}
