/*
 * Exposes the fast SMS option as a single bit of the LX global options word, selected by
 * MSK_FAST_SMS and off by default.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CONNECTION_FAST_SMS : DWordBitParam
    {
        public CONNECTION_FAST_SMS(bool value = false) :
            base(GLOBAL_OPTIONS.INDEX, (UInt32)GLOBAL_OPTIONS.MSK_FAST_SMS, value)
        {}
    }
}
