/*
 * Compares wireless device descriptions by value: two are equal when both serial number and device
 * class match, and null equals only null.
 */
using System.Collections.Generic;


namespace Configurator.Devices.Wireless
{
    /// <summary> Equality by value: Sn, Class</summary>
    public class SnIWiLessDeviceInfoEqualityComparer: IEqualityComparer<IWirelessDeviceInfo>
    {
        public bool Equals(IWirelessDeviceInfo x, IWirelessDeviceInfo y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null) || ReferenceEquals((object)y, null))
                return false;
            return x.Sn == y.Sn && x.Class == y.Class;
        }

        public int GetHashCode(IWirelessDeviceInfo obj)
        {
            if (ReferenceEquals(obj, null)) return 0;
            // Hashes on the serial alone, so devices differing only in class share a hash, while
            // equal devices always agree because they have the same serial.
            return (int)obj.Sn ^ 7;
        }
    }
}
