/*
 * Declares two ByteParam settings at the adjacent indices 21 and 22. Each passes its byte value
 * unchanged to the base constructor.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.Parameters.LX;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PHONE_CONNECTION_ATTEMPTS : ByteParam
    {
        public GD30V2_PHONE_CONNECTION_ATTEMPTS(byte value) : base(21, value) { }
    }

    public class GD30V2_PHONE_MESSAGE_REPEATS : ByteParam
    {
        public GD30V2_PHONE_MESSAGE_REPEATS(byte value) : base(22, value) { }
    }
}
