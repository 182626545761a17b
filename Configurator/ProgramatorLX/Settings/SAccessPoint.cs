using System;

namespace ProgramatorLX.Settings
{
    /// <summary>
    /// One remembered GPRS access point (the APN history of the access tabs).
    /// </summary>
    [Serializable]
    public struct SAccessPoint
    {
        public string ItemName;
        public string APN;
        public string UserID;
        public string UserPass;
        public string DNS1;
        public string DNS2;
    }
}
