using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    /// <summary>
    /// Length value can be in range [2; 6]
    /// </summary>
    public class CPX_USER_CODE_LENGTH : ByteParam
    {
        /// <summary>
        /// Default when no length is set; it lies inside the [2; 6] range.
        /// </summary>
        public const byte USER_CODE_LENGTH_DEFAULT_VALUE = 4;

        public CPX_USER_CODE_LENGTH(byte value) : base(66, value) {}
    }
}
