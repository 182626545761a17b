/*
 * Turns packed firmware numbers into dotted version text and reformats that text for display.
 */
using System;

namespace DeviceMonitor.Core.Utils
{
    public static class FirmwareHelper
    {
        public static string GetFirmware(uint iFirmware)
        {
            // Only the three low bytes are used: 0x010280 gives 1.2.128, and the top byte is
            // ignored.
            return ((iFirmware & 0xff0000) >> 16) + "." + ((iFirmware & 0xff00) >> 8) + "." + ((iFirmware & 0xff));
        }

        public static string ParseVersionNumber(string firmwareVersion)
        {
            string[] parts = firmwareVersion.Split('.');
            if (parts.Length < 3)
            {
                throw new ArgumentException("Wrong firmware version");
            }
            int thirdPart = int.Parse(parts[2]);

            // A third part of 128 or more becomes a release number with 128 subtracted, and a
            // lower one becomes a release candidate: 1.2.130 gives 1.2.2, while 1.2.5 gives
            // 1.2RC5. A non-numeric third part makes int.Parse throw.
            return parts[0] + "." + parts[1] + ((thirdPart >= 128)? "." + (thirdPart - 128) : "RC" + thirdPart);
        }
    }

}
