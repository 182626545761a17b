/*
 * Holds the settings of one device write operation as plain settable properties, with no logic
 * beyond the starting values the constructor sets.
 */
using System;
using System.Collections.Generic;
using Configurator.Logic.Common;

namespace Configurator.Model
{
    /// <summary>
    /// Describes a write operation; Step -1 and an empty Steps list are the defaults.
    /// </summary>
    public class WriteMapInfo
    {
        public DeviceOperationType OperationType { get; set; }
        public Boolean SendWithConfigurationBuffer { get; set; }
        public Boolean UseBcsIfConfigurationLocksSet { get; set; }

        public Int32 Step { get; set; }
        public ICollection<Int32> Steps { get; set; }
        public WriteMapInfo()
        {
            OperationType = DeviceOperationType.None;
            SendWithConfigurationBuffer = false;
            UseBcsIfConfigurationLocksSet = false;
            Step = -1;
            // Steps starts as an empty list rather than null, so callers can add to it or loop
            // over it without first checking for null.
            Steps = new List<Int32>();
        }
    }
}
