/*
 * Describes what a controller can hold (inputs, outputs, partitions, events, user phones, and
 * remote and wireless device masks) and hands out that description per device type. Both
 * DeviceCaps constructors set the primary counts and then call ResetCaps, so memory size and the
 * wireless values start at zero either way. DeviceCapsFactory builds an all-zero DeviceCaps for
 * DeviceType.NONE. For any other type it takes the Caps of the model that DeviceModelFactory
 * returns.
 */
namespace Configurator.Logic.Device
{
    using Configurator.Logic.Device.Factory;    
    using System;
    using Domain.Common;

    /// <summary>
    /// Controller capabilities
    /// </summary>
    public class DeviceCaps
    {

        #region public properties

        public int InputCount;              // Number of inputs
        public int OutputCount;             // Number of outputs
        public int PartitionCount;          // Number of partitions
        public int EventCount;              // Number of events
        public bool IsEthernetDevice;       // Standard GSM or Ethernet       
        public int UsersCount;              // Number of user phones
        public int RemoteDeviceCaps;        // Remote devices mask
        public int WirelessDeviceCaps;      // Wireless devices mask

        /// <summary>
        /// Neither constructor takes these values as arguments. MemorySize, WirelessInputsOffset
        /// and WirelessOutputCount are zeroed by ResetCaps. UsersSectorSize and DefaultPin keep
        /// their defaults of 0 and null until other code sets them.
        /// </summary>
        public uint MemorySize;                       
        public uint UsersSectorSize;
        public string DefaultPin;
        public int WirelessInputsOffset;
        public int WirelessOutputCount;
        #endregion public properties
        
        /// <summary>
        /// Both constructors call this, so the fields outside the constructor arguments begin at
        /// zero.
        /// </summary>
        private void ResetCaps()
        {
            this.MemorySize = 0;     
            this.WirelessInputsOffset = 0;
            this.WirelessOutputCount = 0;
        }

        #region ctor

        public DeviceCaps()
        {
            this.InputCount = 0;
            this.OutputCount = 0;
            this.PartitionCount = 0;
            this.EventCount = 0;
            this.IsEthernetDevice = false;
            this.UsersCount = 0;
            this.RemoteDeviceCaps = 0;
            this.WirelessDeviceCaps = 0;

            ResetCaps();
        }

        public DeviceCaps(int inputCount, int outputCount, int partitionCount, int eventCount,
                          bool isEthernetDevice, int usersCount, int remoteDeviceCaps, int wirelessDeivceCaps)
        {
            this.InputCount = inputCount;
            this.OutputCount = outputCount;
            this.PartitionCount = partitionCount;
            this.EventCount = eventCount;
            this.IsEthernetDevice = isEthernetDevice;
            this.UsersCount = usersCount;
            this.RemoteDeviceCaps = remoteDeviceCaps;
            this.WirelessDeviceCaps = wirelessDeivceCaps;

            ResetCaps();
        }
        #endregion ctor

        public override string ToString()
        {
            // Reports only the first five capability fields; users, masks, memory and wireless
            // values are left out of the text.
            return String.Format("inputCount={0}, outputCount={1}, partitionCount={2}, eventCount={3}, isEthernetDevice={4}",
                this.InputCount, this.OutputCount, this.PartitionCount, this.EventCount, this.IsEthernetDevice);
        }
    }

    public class DeviceCapsFactory
    {
        public static DeviceCaps GetDeviceCaps(DeviceType type)
        {
            DeviceCaps deviceCaps = null;

            // NONE gets a fresh all-zero DeviceCaps on every call instead of a model lookup.
            if (type == DeviceType.NONE)
            {
                deviceCaps = new DeviceCaps(0, 0, 0, 0, false, 0, 0, 0);
            }
            else
            {
                deviceCaps = DeviceModelFactory.GetDeviceModel(type).Caps;
            }

            return deviceCaps;
        }
    }
}
