/*
 * Plain settable flags that choose what a memory write covers and which checks it skips, plus an
 * optional new date and time.
 */
using System;

namespace Configurator.Logic.Models
{
    public class WriteMemoryOptionsModel
    {
        public bool SkipAccessCodeCheckAndDeviceCheck { get; set; }
        public DateTime? NewDateTime { get; set; }
        public bool IsRestoreDefaults { get; set; }
        public bool WriteUsers { get; set; }
        public bool WriteWirelessDevices { get; set; }
        public bool WriteConfig { get; set; }
    }
}
