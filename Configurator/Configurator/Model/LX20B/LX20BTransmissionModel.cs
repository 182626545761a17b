/*
 * Keeps the GPRS, secondary GPRS and SMS security keys in the form the GUI edits, and converts
 * them to and from device memory through SecurityKey. LoadDeviceData replaces a key only when the
 * device returns its parameter; otherwise the key keeps its earlier value, such as the empty
 * string from InitModel. SaveDeviceData converts all three keys and writes them.
 */
namespace Configurator.Model.LX20B
{
  using Configurator.Logic.Device;
  using Configurator.Logic.Device.Memory;
  using Configurator.Logic.Device.Memory.ParamTypes;
  using Configurator.Logic.Security;
  using Configurator.Logic.Device.Memory.Parameters.LX;

  internal class LX20BTransmissionModel
  {
    #region Public Properties

    public string GprsKey { get; set; }
    public string SmsKey { get; set; }
    public string Gprs2Key { get; set; }

    #endregion

    /// <summary>
    /// An empty key counts as default. Reading this on a null key throws, so InitModel or an
    /// assignment must come first.
    /// </summary>
    public bool GprsDefault
    {
      get { return GprsKey.Length == 0; }
    }

    public bool SmsDefault
    {
      get { return SmsKey.Length == 0; }
    }

    public bool Gprs2Default
    {
      get { return Gprs2Key.Length == 0; }
    }

    public void InitModel()
    {
      SmsKey = "";
      GprsKey = "";
      Gprs2Key = "";
    }

    #region Working Model

    public void LoadDeviceData(Memory.Device device)
    {
      var gprsKeyParam = new GPRS_KEY(string.Empty);
      var smsKeyParam = new SMS_KEY(string.Empty);
      var gprs2KeyParam = new GPRS_KEY_SECONDARY(string.Empty);

      // On success the value is read through the parameter's Str64Param base and converted for
      // display.
      if (device.GetParam(gprsKeyParam))
      {
        GprsKey = SecurityKey.ConvertToGUI(((Str64Param) gprsKeyParam).Get());
      }

      if (device.GetParam(gprs2KeyParam))
      {
        Gprs2Key = SecurityKey.ConvertToGUI(((Str64Param) gprs2KeyParam).Get());
      }

      if (device.GetParam(smsKeyParam))
      {
        SmsKey = SecurityKey.ConvertToGUI(((Str64Param) smsKeyParam).Get());
      }
    }

    public void SaveDeviceData(Memory.Device device)
    {
      var smsKeyParam = new SMS_KEY(SecurityKey.ConvertToMap(SmsKey));
      var gprsKeyParam = new GPRS_KEY(SecurityKey.ConvertToMap(GprsKey));
      var gprs2KeyParam = new GPRS_KEY_SECONDARY(SecurityKey.ConvertToMap(Gprs2Key));
      device.SetParam(gprsKeyParam);
      device.SetParam(gprs2KeyParam);
      device.SetParam(smsKeyParam);
    }

    #endregion
  }
}
