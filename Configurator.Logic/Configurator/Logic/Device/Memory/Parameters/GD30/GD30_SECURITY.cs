/*
 * Binds five Str8Param subclasses to fixed slot indexes by passing a constant index and the
 * caller's string to the base constructor, so each class fixes only where its value goes.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30
{
    /// <summary>
    /// Str8 slots 0 to 4; each code is stored in exactly 8 bytes.
    /// </summary>
    public class GD30_SERVICE_CODE : Str8Param
    {
        /// <summary>
        /// Only this constructor lets the value be omitted, so a service code can be built without
        /// one.
        /// </summary>
        public GD30_SERVICE_CODE(string strValue = "")
            : base(0, strValue)
        {
        }
    }

    public class GD30_PIN_CODE : Str8Param
    {
        public GD30_PIN_CODE(string strValue)
            : base(1, strValue)
        {
        }
    }

    public class GD30_VP_SMS_TESTS : Str8Param
    {
        public GD30_VP_SMS_TESTS(string strValue)
            : base(2, strValue)
        {
        }
    }

    public class GD30_VP_USER : Str8Param
    {
        public GD30_VP_USER(string strValue)
            : base(3, strValue)
        {
        }
    }

    public class GD30_VP_ANSWERS : Str8Param
    {
        /// <summary>
        /// Index 4 is the last slot these classes use.
        /// </summary>
        public GD30_VP_ANSWERS(string strValue)
            : base(4, strValue)
        {
        }
    }
}
