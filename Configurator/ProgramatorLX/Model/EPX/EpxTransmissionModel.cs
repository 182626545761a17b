/*
 * Keeps the Ethernet, GPRS and SMS keys as GUI strings and converts them through SecurityKey when
 * loading from or saving to a device. A key of length zero reports its Default flag as true.
 */
using Functions = Configurator.Functions;
using System;
using Memory;

namespace ProgramatorLX.Model.EPX
{
    class EpxTransmissionModel
    {
        public string EthKey { get; set; }
        public string GprsKey { get; set; }
        public string SmsKey { get; set; }

        /// <summary>
        /// The Default flags read Length, so InitModel must run before them. A failed load leaves
        /// the key as it was.
        /// </summary>
        public bool EthDefault { get { return EthKey.Length == 0; } }
        public bool GprsDefault { get { return GprsKey.Length == 0; } }
        public bool SmsDefault { get { return SmsKey.Length == 0; } }

        public void InitModel()
        {            
            EthKey = ""; SmsKey = ""; GprsKey = "";
        }

        public void LoadDeviceData(Memory.Device device)
        {
            ETH_KEY eth_key = new ETH_KEY("");
            GPRS_KEY gprs_key = new GPRS_KEY("");
            SMS_KEY sms_key = new SMS_KEY("");
            if (device.GetParam(eth_key))
                EthKey = Configurator.Logic.Security.SecurityKey.ConvertToGUI(eth_key.Get());
            if (device.GetParam(gprs_key))
                GprsKey = Configurator.Logic.Security.SecurityKey.ConvertToGUI(gprs_key.Get());
            if (device.GetParam(sms_key))
                SmsKey = Configurator.Logic.Security.SecurityKey.ConvertToGUI(sms_key.Get());
        }

        /// <summary>
        /// All three keys are written on every save, each converted back with ConvertToMap.
        /// </summary>
        public void SaveDeviceData(Memory.Device device)
        {
            ETH_KEY eth_key = new ETH_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(EthKey));
            GPRS_KEY gprs_key = new GPRS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(GprsKey));
            SMS_KEY sms_key = new SMS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(SmsKey));
            device.SetParam(eth_key);
            device.SetParam(gprs_key);
            device.SetParam(sms_key);
        }
    }
}
