/*
 * Defines the ActiveTrackBP model, which has the most byte and Dword parameters of the AGFamily
 * models here (24 and 43). It passes its capabilities and counts to the base constructor, then
 * sets its AT connector, its own blank file and its feature flags. It enables MonitorWithGsmRange
 * like ActiveTrack2 but leaves CellLocation unset.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using Resources;
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class ActiveTrackBP : AGFamily
    {
        /// <summary>
        /// This public, writable instance field starts at 65 in every instance. LX20B declares a
        /// field with the same name and value, but the two are separate because neither class
        /// derives from the other.
        /// </summary>
        public int MIN_TIME_SMS = 65;
        public ActiveTrackBP() : base(
            DeviceType.ActiveTrackBP, 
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
                Byte = 24, 
                Word = 9, 
                Dword = 43, 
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
            // This is the only AG-family model here with a blank file distinct from the AT
            // template.
            this.Properties.BlankFileName = "_blankATBP.cmi";
            // ====================== Has ======================
            this.Has.IsAT = true;
            this.Has.MonitorWithGsmRange = true;

        }
    }
}
