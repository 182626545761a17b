/*
 * Holds the GPRS and SMS security keys for the transmission tab. Loading reads only the GPRS key
 * and converts it for display. Saving converts both keys back with SecurityKey.ConvertToMap and
 * writes the GPRS key before the SMS key.
 */
using System;

using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Security;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPTransmissionModel
    {
        private String SmsKey = "";
        public String GprsKey { get; set; }
        /// <summary>
        /// An empty GPRS key counts as the default key.
        /// </summary>
        public Boolean GprsIsDefaultKey { get { return GprsKey.Length == 0; } }

        public void InitModel()
        {
            SmsKey = "";
            GprsKey = "";
        }

        public void LoadDeviceData(Memory.Device device)
        {
            GPRS_KEY gprs_key = new GPRS_KEY("");
            // GprsKey keeps its previous value when the parameter cannot be read.
            if (device.GetParam(gprs_key))
            {
                GprsKey = SecurityKey.ConvertToGUI(((Logic.Device.Memory.ParamTypes.Str64Param)gprs_key).Get());
            }
        }

        public void SaveDeviceData(Memory.Device device)
        {
            SMS_KEY sms_key = new SMS_KEY( SecurityKey.ConvertToMap(SmsKey) );
            GPRS_KEY gprs_key = new GPRS_KEY( SecurityKey.ConvertToMap(GprsKey) );

            device.SetParam(gprs_key);
            device.SetParam(sms_key);
        }
    }
}
