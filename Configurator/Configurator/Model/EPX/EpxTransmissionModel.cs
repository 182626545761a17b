/*
 * Holds the TCP and SMS keys as GUI strings, where an empty string means the default key. Loading
 * reads the GPRS key into TcpKey, and saving writes TcpKey to both the ETH and GPRS parameters.
 * SecurityKey converts each key between its GUI and device forms.
 */
using Configurator.Memory;
using Configurator.Logic.Device.Memory.Parameters.EPX;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Tabs.EPX;
using Configurator.Logic.Security;

namespace Configurator.Model.EPX
{
  class EpxTransmissionModel
  {
    public string TcpKey { get; set; }
    public string SmsKey { get; set; }

    /// <summary>
    /// The keys stay null until InitModel or a successful load sets them, so these checks need that
    /// to happen first.
    /// </summary>
    public bool TcpDefault { get { return TcpKey.Length == 0; } }
    public bool SmsDefault { get { return SmsKey.Length == 0; } }

    public void InitModel()
    {
      SmsKey = "";
      TcpKey = "";
    }

    public void LoadDeviceData(Device device)
    {
      GPRS_KEY eth_key = new GPRS_KEY(""); //same key for GPRS and ETH on LX

      SMS_KEY ekey = new SMS_KEY("");
      // If a key cannot be read, its previous value is kept.
      if (device.GetParam(eth_key)) { TcpKey = SecurityKey.ConvertToGUI(eth_key.Get()); }

      if (device.GetParam(ekey)) { SmsKey = SecurityKey.ConvertToGUI(ekey.Get()); }
    }

    public void SaveDeviceData(Device device)
    {
      // One TCP key is saved under both the ETH and GPRS parameters.
      ETH_KEY ckey = new ETH_KEY(SecurityKey.ConvertToMap(TcpKey));
      GPRS_KEY eth_key = new GPRS_KEY(SecurityKey.ConvertToMap(TcpKey));//same key for GPRS and ETH on LX
      SMS_KEY ekey = new SMS_KEY(SecurityKey.ConvertToMap(SmsKey));

      device.SetParam(ckey);
      device.SetParam(eth_key);
      device.SetParam(ekey);
    }


  }  //end of class EpxTransmissionModel
}
