/*
 * Turns the EPX400 model into the XC variant by changing its device type, blank file and flags. It
 * also supplies a check that reports Grade 3 as on when a memory map holds a nonzero
 * bad-code-attempts value.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.EPX;
using Resources;
using System;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class EPX400XC : EPX400
    {
        public EPX400XC()
            : base()
        {            
            // Assigned after base() has run, so this replaces any type the EPX400 constructor
            // stored.
            this.DeviceType = DeviceType.EPX400XC;
            
            Properties.BlankFileName = "_blankEPX-XC.cmi";

            Has.Grade3 = true;

            Properties.IsGrade3On = (memoryMap) => IsGrade3On(memoryMap);

            Has.LTE = true;
        }

        protected bool IsGrade3On(MemoryMap memoryMap = null)
        {
            bool ok = false;
            if (memoryMap != null)
            {
                Byte tmp = 0;
                memoryMap.GetParam(new EPX_BAD_CODE_ATTEMPTS(), ref tmp);
                // With no map the result stays false. Otherwise a stored 3, for example, yields
                // true and a stored 0 yields false.
                ok = tmp > 0;
            }
            return ok;
        }
    }
}
