/*
 * Two boolean views onto single bits of the LX global options word, one per SMS limit mask, both
 * off by default; each is a DWordBitParam over that shared word.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class OPT_SMSLIMIT_USER : DWordBitParam
    {
        public OPT_SMSLIMIT_USER(bool value = false) :
            base(GLOBAL_OPTIONS.INDEX, (UInt32)GLOBAL_OPTIONS.MSK_SMSLIMIT_USER, value)
        {}
    }

    public class OPT_SMSLIMIT_CMD : DWordBitParam
    {
        public OPT_SMSLIMIT_CMD(bool value = false) :
            base(GLOBAL_OPTIONS.INDEX, (UInt32)GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD, value)
        {}
    }
}
