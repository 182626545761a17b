/*
 * Word parameter at index 1 that stores a DeviceType and reads it back with a check.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using System;
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class DEVICE_TYPE : WordParam
    {
        public DEVICE_TYPE(DeviceType type)
            : base(1,(ushort)type) { }

        /// <summary>
        /// Raw values not defined in DeviceType come back as NONE, and a stored TPTv2 is reported
        /// as ActiveTrack2, so callers never receive TPTv2.
        /// </summary>
        public DeviceType getDeviceType()
        {
            DeviceType type = DeviceType.NONE;
            int iValue = Get();

            if (Enum.IsDefined(typeof(DeviceType), iValue))
            {
                type = (DeviceType)iValue;
            }

            if (type == DeviceType.TPTv2)
            {
                type = DeviceType.ActiveTrack2;
            }

            return type;
        }
    }
}
