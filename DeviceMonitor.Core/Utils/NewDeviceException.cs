/*
 * Defines two exception types that take only a message; DeviceException also carries a Blocking
 * flag, which stays true unless the constructor is passed false.
 */
using System;

namespace DeviceMonitor.Core.Utils
{
    public class DeviceException : Exception
    {
        private bool blocking = true;
        public DeviceException(string message, bool block = true) : base(message)
        {
            blocking = block;
        }
        public bool Blocking
        {
        get { return blocking; }
    }
}

    public class NewDeviceException : Exception
    {
        public NewDeviceException(string message) : base(message)
        {
        }
    }
}
