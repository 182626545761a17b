/*
 * Defines the ActiveTrack2 model. It passes capabilities and parameter counts to AGFamily, then
 * sets the AT connector, the blank file and the feature flags. Compared with ActiveTrack it also
 * enables MonitorWithGsmRange and CellLocation. ActiveTrackBP enables the first of these but not
 * the second.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using Resources;
using Configurator.Logic.Device.Memory.Parameters.AG;
using System;

namespace Configurator.Logic.Device.Factory.Devices
{
    /// <summary>
    /// ActiveTrack2 has no inputs, outputs or events; it differs from ActiveTrack by one extra byte
    /// and three extra Str32 parameters.
    /// </summary>
    public class ActiveTrack2 : AGFamily
    {
        public ActiveTrack2() : 
            base(DeviceType.ActiveTrack2, 
                 new DeviceCaps
                    {
                        InputCount = 0,
                        OutputCount = 0,
                        PartitionCount = 2,
                        EventCount = 0, 
                        IsEthernetDevice = false, 
                        UsersCount = 9,
                        MemorySize = 0x1E00
                    },
                new DeviceParamCount
                    {
                            Byte = 23, 
                            Word = 9, 
                            Dword = 41, 
                            Str8 = 7, 
                            Str16 = 15, 
                            Str32 = 8, 
                            Str64 = 2, 
                            Str128 = 1, 
                            Str256 = 0, 
                            Dta = 5, 
                            Str = 0
                    }) 
        {
            // ====================== Properties ======================
            this.SOLTAZOConnector = SOLTAZOConnectorType.AT;

            // Shared with ActiveTrack; ActiveTrackBP names a blank file of its own.
            this.Properties.BlankFileName = "_blankAT.cmi";

            // ====================== Has ======================
            this.Has.IsAT = true;
            // ActiveTrackBP sets this too. ActiveGuard and ActiveTrack do not set it, so for them
            // it keeps whatever AGFamily or its base leaves.
            this.Has.MonitorWithGsmRange = true;
            // Among the AG-family classes here, only this model turns on CellLocation.
            this.Has.CellLocation = true;
        }
    }
}
